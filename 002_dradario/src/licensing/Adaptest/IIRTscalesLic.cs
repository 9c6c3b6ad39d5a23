/*
 * Scale licence data: counter, increment direction, licence and scale IDs, and copy
 * initialization.
 */
using System;

namespace dradario.licensing.Adaptest
{
    public interface IIRTscalesLic
    {
        int ScaleLicCounter { get; set; }
		bool ScaleLicCounterincr { get; set; }
		Guid ScaleLicID { get; set; }
		Guid ScaleID { get; set; }
		void init(IIRTscalesLic lic);
	}
}
