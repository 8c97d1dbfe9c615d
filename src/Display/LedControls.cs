/*
 * Groups references to several Windows Forms panels and labels, plus one LedTimeLabel, into a
 * single value.
 */
using System.Windows.Forms;
using ArcheryTimerSystem.Controls;
using System.Net.Http;
using Newtonsoft.Json;




namespace ArcheryTimerSystem.Display
{
    /// <summary>
    /// As a struct, copies share the same control objects, but setting a property on a copy leaves
    /// the original's reference unchanged.
    /// </summary>
    public struct LedControls
    {
        public Panel MainPanel { get; set; }
        public Panel PanelHeader { get; set; }
        public Panel PanelMasa { get; set; }
        public Panel PanelBawah { get; set; }
        public LedTimeLabel LabelMasaUtama { get; set; }
        public Label LabelHeaderAtas { get; set; }
        public Label LabelHeaderBawah { get; set; }
        public Label LabelABCsahaja { get; set; }
        public Label LabelABC { get; set; }
        public Label LabelDEF { get; set; }
    }
}
