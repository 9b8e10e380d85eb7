namespace ZalvoRo.Revit.ReinforcementTools
{
    public static class GLOBAL_PARAMETERS
    {
        /// <summary>
        /// Unit system of the configuration files, "Metric" or "Imperial"; set by each command from
        /// the document's units.
        /// </summary>
        public static string CONF_PREFIX = "Metric";
    }
}
