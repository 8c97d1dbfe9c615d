/*
 * Declares a selector for two LED panels and the contract for an external display. The display
 * takes its time and group text from Windows Forms labels and its header text from text boxes. It
 * can show or hide group labels, phase banners and sequence labels, switch simple and rotate
 * modes, shift offsets and font size, place itself on screens and close.
 */
using System.Windows.Forms;

namespace ArcheryTimerSystem.Display
{
    public enum LedPanel
    {
        LED1,
        LED2
    }

    public interface IExternalDisplay
    {
        void UpdateMainTime(Label timeLabel);
        void UpdateGroupLabels(Label leftGroup, Label rightGroup);
        void PositionOnScreens();
        void SetSingleGroupLabelVisible(bool status);
        void SetSingleGroupLabelText(string text);
        void HideAllGroupLabels();
        void ResetGroupLabels();
        void SetHeaderTopText(TextBox titleBox);
        void SetHeaderBottomText(TextBox titleBox);
        void ShowPhaseBanner(string phaseText, string endText);
        void HidePhaseBanner();
        void SetSequenceLabelsVisible(bool visible);
        void SetMainTimeFontSize(float size);
        void SetHeaderBottomVerticalOffset(int offset);
        void SetLED2Visible(bool enabled);
        void SetSimpleMode(bool enabled);
        void SetRotateMode(bool enabled);
        void SetPanelBawahOffset(int offset);
        void Close();
    }
}
