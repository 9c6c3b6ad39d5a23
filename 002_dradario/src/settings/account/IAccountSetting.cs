/*
 * Per-account setting holding the owning account ID, a setting type and a read-only XML payload,
 * copyable from another setting and serializable to XML.
 */
using System.Xml.Linq;

namespace dradario.settings.account
{
    public interface IAccountSetting : IXmlObj
    {
        int account_ID { get; set; }

        accountSettingType settingType { get; set; }

        XElement settingXml { get; }

        void init(IAccountSetting obj);
    }

    public enum accountSettingType: short
    {
        NONE = 0,
	    emailTemplate = 1,
	    emailSettings = 2,
	    resultTemplate = 3,
	    timeZoneSetting = 4,
	    testCount = 5,
	    textMessage = 6,
	    testWindow = 7,
	     controlPanelAllowed = 8,
        AdditionalSubjectSettings = 9,
        AdditionalProjectSettings = 10,
        testWindowTemplate = 11,
        HTMLSetting = 12,
        /// <summary>
        /// No value 13 is defined between HTMLSetting and HTMLHelpPage.
        /// </summary>
        HTMLHelpPage = 14,
        HTMLScoringCenter = 15

    }
}
