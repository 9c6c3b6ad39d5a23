/*
 * Integer product codes held as public constants for the licensing client.
 */
namespace dradario.licensing.client.enums
{
    public class SoftwaveVersions
    {
        public const int  DRADARIOSofwareFlexMIRT = 101,
		DRADARIOSofwareAdapTest = 102,
		DRADARIOSofwareHLM8 = 201,
		DRADARIOSoftwareIRTPro = 202;
    }
}
