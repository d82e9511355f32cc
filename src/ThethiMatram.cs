namespace QuaveNex
{
    /// <summary>
    /// Reads a decoded licence, "serial|expiry": KaniniMugavari is the volume serial the licence
    /// was issued for and Mudivu its expiry date. An empty or unreadable licence leaves both null,
    /// so it matches no serial.
    /// </summary>
    class ThethiMatram
    {
        public string KaniniMugavari;
        public string Mudivu;

        public ThethiMatram(string sLicence)
        {
            string[] sParts = (sLicence ?? "").Split('|');
            if (sParts.Length == 2 && sParts[0] != "")
            {
                KaniniMugavari = sParts[0];
                Mudivu = sParts[1];
            }
        }
    }
}
