/*
 * Translates a HelpCode value into the name of its help form by using the code's integer value as
 * an index into a fixed array of names.
 */
using System.Windows.Forms;

namespace App.Help
{
    public static class HelpFormCode
    {
        /// <summary>
        /// The array is rebuilt on each call, and its names must stay in HelpCode's integer order,
        /// so inserting a name shifts the form returned for every code after it.
        /// </summary>
        public static string GetHelpFormName(HelpCode helpCode)
        {
            // Position in this array equals the HelpCode integer value.
            string[] helpFormNames = new string[]{
                "FrmHelpTop",
                "FrmHelpAggregateEF",
                "FrmHelpAggregateOutput",
                "FrmHelpAggregateSetting",
                "FrmHelpAggregateReload",
                "FrmHelpAnalysisAddColumn",
                "FrmHelpAnalysisAddException",
                "FrmHelpAnalysisColumnSort",
                "FrmHelpAnalysisJoinMaster",
                "FrmHelpAnalysisOutput",
                "FrmHelpAnalysisWhatException",
                "FrmHelpCalculationAud",
                "FrmHelpCalculationAudOutput",
                "FrmHelpCalculationAudSetting",
                "FrmHelpCalculationDot",
                "FrmHelpCalculationDotOutput",
                "FrmHelpCalculationDotSetting",
                "FrmHelpCalculationEtcOutput",
                "FrmHelpCalculationEtcSetting",
                "FrmHelpDrillThrough",
                "FrmHelpRicssOutput",
                "FrmHelpRicssSetting",
            };

            // A code of 0 gives FrmHelpTop and 21 gives FrmHelpRicssSetting; a value below 0 or
            // above 21 throws IndexOutOfRangeException.
            return helpFormNames[(int)helpCode];
        }
    }
}
