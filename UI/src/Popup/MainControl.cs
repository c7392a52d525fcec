/*
 * WPF pop-up with two choice buttons, save data and export data, above a row holding save and
 * escape buttons. The host sets texts and click handlers through the Set and BTN methods and shows
 * or hides the menu with SetPopupState. It moves the choice with OnKeyUP and OnKeyDown; focusing
 * either choice button also moves it. selectedIndex is the only selection state, and GetDataAction
 * turns it into an action code.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using CommonUnit.ControlUnit;

namespace Popup
{
    /// <summary>
    /// 保存/导出数据的快捷弹出菜单(WPF，由MainFrm的ElementHost承载)
    /// 选项：0 保存数据(动作3)，1 导出数据(动作4)
    /// </summary>
    public class MainControl : UserControl
    {
        protected readonly Button saveDataItem = new Button();
        protected readonly Button exportDataItem = new Button();
        protected readonly Button saveButton = new Button();
        protected readonly Button escButton = new Button();
        /// <summary>
        /// Shared with MainVersion2Control, which maps the same index to other action codes; the
        /// calls shown only ever store 0 or 1.
        /// </summary>
        protected int selectedIndex = 0;
        private bool isOpen = false;
        private RoundRectControl ownerButton;

        public MainControl()
        {
            StackPanel panel = new StackPanel();
            panel.Children.Add(saveDataItem);
            panel.Children.Add(exportDataItem);
            StackPanel buttons = new StackPanel();
            buttons.Orientation = Orientation.Horizontal;
            buttons.Children.Add(saveButton);
            buttons.Children.Add(escButton);
            panel.Children.Add(buttons);
            this.Content = panel;
            saveDataItem.GotFocus += delegate { Select(0); };
            exportDataItem.GotFocus += delegate { Select(1); };
            // Starts hidden, and isOpen stays false until SetPopupState(true).
            this.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Bolds the chosen item and un-bolds the other; an index other than 0 or 1 is still stored
        /// but leaves both items un-bolded.
        /// </summary>
        protected void Select(int index)
        {
            selectedIndex = index;
            saveDataItem.FontWeight = index == 0 ? FontWeights.Bold : FontWeights.Normal;
            exportDataItem.FontWeight = index == 1 ? FontWeights.Bold : FontWeights.Normal;
        }

        public bool GetIsOpenFlag()
        {
            return isOpen;
        }

        public void SetPopupState(bool open)
        {
            isOpen = open;
            this.Visibility = open ? Visibility.Visible : Visibility.Collapsed;
        }

        public void OnKeyUP()
        {
            Select(0);
        }

        /// <summary>
        /// Takes no arguments, so WPF never calls it on a key press; it runs only when the host
        /// calls it.
        /// </summary>
        public new void OnKeyDown()
        {
            Select(1);
        }

        public int GetDataAction()
        {
            // Any index other than 0 gives 4.
            return selectedIndex == 0 ? 3 : 4;
        }

        public void SetSaveDataFocus()
        {
            // Focus already triggers Select(0) through the GotFocus handler; this explicit call
            // still sets the choice if the focus request fails.
            saveDataItem.Focus();
            Select(0);
        }

        public void setBtn(RoundRectControl btn)
        {
            ownerButton = btn;
        }

        public void SetFontStyle(FontFamily fontFamily, int size)
        {
            this.FontFamily = fontFamily;
            this.FontSize = size;
        }

        public void SetSaveDataClick(RoutedEventHandler handler)
        {
            saveDataItem.Click += handler;
        }

        public void SetExportDataClick(RoutedEventHandler handler)
        {
            exportDataItem.Click += handler;
        }

        public void SetSaveClick(RoutedEventHandler handler)
        {
            saveButton.Click += handler;
        }

        public void SetEscClick(RoutedEventHandler handler)
        {
            escButton.Click += handler;
        }

        public void SetSaveData(string text)
        {
            saveDataItem.Content = text;
        }

        public void SetExportData(string text)
        {
            exportDataItem.Content = text;
        }

        public void BTNSave(string text)
        {
            saveButton.Content = text;
        }

        public void BTNEsc(string text)
        {
            escButton.Content = text;
        }
    }
}
