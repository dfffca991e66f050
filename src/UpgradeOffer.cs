/*
 * Carries the offer description read from JSON. logic.UpgradeOffer parses the fetched text as
 * UpgradeOffer and keeps only its COMBO object. Every flag and text is a string, so showPoster
 * tests EVERYTIME against "Y".
 */
namespace fentator
{
    public class COMBO
    {
        public string SHOW { get; set; }
        public string HEADER { get; set; }
        public string TITLE { get; set; }
        public string EVERYTIME { get; set; }
        public string IMAGEURL { get; set; }
        public string SCOMBCHECK { get; set; }
        public string BUTTON1TEXT { get; set; }
        public string BUTTON2TEXT { get; set; }
        public string BUTTON1URL { get; set; }
        public string BUTTON2URL { get; set; }
        public string SHOWBUTTON1 { get; set; }
        public string SHOWBUTTON2 { get; set; }
        public string BUTTON1PAYMENT { get; set; }
        public string BUTTON2PAYMENT { get; set; }
        public string DIALOGTEXT { get; set; }
    }

    public class UpgradeOffer
    {
        /// <summary>
        /// Filled from a JSON member named COMBO; when that member is absent it stays null.
        /// </summary>
        public COMBO COMBO { get; set; }
    }
}
