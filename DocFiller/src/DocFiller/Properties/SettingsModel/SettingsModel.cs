/*
 * Plain field-only shapes that Settings serializes with XmlSerializer: Data holds the service
 * addresses and one INNSettings set of flags.
 */
namespace DocFiller.Properties.SettingsModel
{
    /// <summary>
    /// Flags have no initializers, so each starts false; each public field becomes an XML element
    /// named after it, so renaming one makes older files lose that value.
    /// </summary>
    public class INNSettings
    {
        public bool chkValue;
        public bool chkINN;
        public bool chkKPP;
        public bool chkOGRN;
        public bool chkOGRNDate;
        public bool chkType;
        public bool chkBranchCount;
        public bool chkFullName;
        public bool chkShortName;
        public bool chkFullWithoutOFP;
        public bool chkShortWithoutOFP;
        public bool chkFioSurname;
        public bool chkFioName;
        public bool chkFioPatronymic;
        public bool chkOKOPF;
        public bool chkFullOPF;
        public bool chkShortOPF;
        public bool chkTypeOKOPF;
        public bool chkOKATO;
        public bool chkOKTMO;
        public bool chkOKPO;
        public bool chkOKOGU;
        public bool chkOKFS;
        public bool chkOKVED;
        public bool chkOKVEDType;
        public bool chkAddressValue;
        public bool chkAddressUnrestrickted;
        public bool chkAddressSource;
        public bool chkAddressQC;
        public bool chkActualityDate;
        public bool chkRegistrationDate;
        public bool chkLiquidation;
        public bool chkState;
        public bool chkManagerFIO;
        public bool chkPost;
    }

    [System.Serializable]
    public class Data
    {
        /// <summary>
        /// Created here so a new Data never has null flags; a file lacking this element keeps this
        /// default instance.
        /// </summary>
        public INNSettings INNSettings = new INNSettings();

        /// <summary>
        /// Адреса сервисов: склонение, DataFlex API и сайт справки
        /// </summary>
        public string DeclensionAddress = "http://127.0.0.1:5055";
        /// <summary>
        /// These defaults, like the one above, stay in force until settings.xml supplies other
        /// values.
        /// </summary>
        public string FlexApiAddress = "http://127.0.0.1:5055";
        public string HelpAddress = "http://127.0.0.1:5055/help";
    }
}
