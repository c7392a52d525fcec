/*
 * These tests drive the chart window's plotW control the way a user would, with protected mouse
 * handlers called by reflection, combo-box choices and button clicks. ShowChartWindow sets the
 * global address map before it builds and shows M_GraphsChartFrm. The first test sets up one
 * parameter row, feeds three frames through subSetPointsData and reads the channel's private Ys
 * list. The second test edits Y axis 1, saves it, then reads it back through LanguageUnit and from
 * the plot's axis title. Both tests set the close flag before Close, and the second one puts the
 * saved XML file back afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonUnit;
using CommonUnit.ControlUnit;
using CommonUnit.ControlUnit.Language;
using Iocomp.Instrumentation.Plotting;
using Model.Entity;
using Model.Enum;
using PlotUnit.ControlUnit;
using UI.MonitorFolder;
using Xunit;

namespace UnitTests
{
    /// <summary>
    /// plotW as the chart window (M_GraphsChartFrm) uses it. Runs in out/, which holds Language/,
    /// Chart/ and ParameterSet/.
    /// </summary>
    public class PlotWTests
    {
        private static M_GraphsChartFrm ShowChartWindow()
        {
            // The globals are set before the form is constructed: one RHS system at address 0, ODU
            // 96 with HPint 10, IDU 0 and an empty MS list.
            PubParameterUnit.P_HistoryMainForm = false;
            PubParameterUnit.G_dicSystemAddress = new Dictionary<string, List<ConfigTree>>
            {
                { "SYSTEM", new List<ConfigTree> { new ConfigTree { address = 0, SystemModelEnum = E_SystemModel.RHS } } },
                { "ODU", new List<ConfigTree> { new ConfigTree { address = 96, HPint = 10 } } },
                { "IDU", new List<ConfigTree> { new ConfigTree { address = 0 } } },
                { "MS", new List<ConfigTree>() }
            };
            M_GraphsChartFrm form = new M_GraphsChartFrm();
            form.Show();
            return form;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Controls.Find searches all nested children and may return more than one match, so
            // First keeps the first control whose Name is exactly equal and throws if there is
            // none.
            return (T)parent.Controls.Find(name, true).First(c => c.Name == name);
        }

        private static void Raise(Control control, string method, MouseEventArgs e)
        {
            // The protected On… handler is looked up on the control's runtime type and invoked, so
            // the control reacts as it would to real mouse input.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        private static Dictionary<string, object> Frame(int frameNo, string hp)
        {
            // frameNo is used both as FrameNo and as the seconds of Date, which gives frames 1, 2
            // and 3 the times 08:00:01, 08:00:02 and 08:00:03; a value above 59 would make the
            // DateTime constructor throw.
            return new Dictionary<string, object>
            {
                { "SYSTEM", new List<SystemEntity> { new SystemEntity { FrameNo = frameNo, Date = new DateTime(2024, 1, 1, 8, 0, frameNo) } } },
                { "ODU", new List<OutDoorEntity> { new OutDoorEntity { Address = 96, HP = hp } } },
                { "IDU", new List<InDoorEntity>() },
                { "MS", new List<MSEntity>() }
            };
        }

        [Fact]
        public void PointsOfAParameter_MakeAChannelOnItsYAxis()
        {
            M_GraphsChartFrm form = ShowChartWindow();
            try
            {
                plotW chart = Find<plotW>(form, "plotW1");
                Plot plot = Find<Plot>(chart, "plot1");
                // Double-click on the chart opens the parameter panel; row 1: header ODU 96, HP, axis 2, shown.
                Raise(plot, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, plot.Width / 2, plot.Height / 2, 0));
                ComboBoxW type = Find<ComboBoxW>(chart, "typeComboBox1");
                // Items are picked by ValueMember rather than by index, so the order of the lists
                // does not matter.
                type.SelectedItem = type.Items.Cast<ComboBoxParameter>().First(p => p.ValueMember == "ODU");
                ComboBoxW line = Find<ComboBoxW>(chart, "lineComboBox1");
                line.SelectedItem = line.Items.Cast<ComboBoxParameter>().First(p => p.ValueMember == "HP");
                Find<ComboBoxW>(chart, "yComboBox1").SelectedIndex = 2;
                Find<CheckBox>(chart, "displayCheckBox1").Checked = true;
                Find<Button>(chart, "SaveBtn").PerformClick();

                // Each call adds one point from ODU 96's HP string. The three calls give 2.5, 2.7
                // and 2.6, in that order.
                M_GraphsChartFrm.subSetPointsData(chart, Frame(1, "2.5"));
                M_GraphsChartFrm.subSetPointsData(chart, Frame(2, "2.7"));
                M_GraphsChartFrm.subSetPointsData(chart, Frame(3, "2.6"));

                PlotChannelTrace channel = Assert.Single(plot.Channels);
                // Choosing index 2 in yComboBox1 places the channel on YAxes[1]; this assertion
                // pins that mapping.
                Assert.Equal(plot.YAxes[1].Name, channel.YAxisName);
                // Ys is non-public, so it is read by reflection. Its order must follow the order
                // in which the frames were fed.
                List<double> ys = (List<double>)typeof(PlotChannelTrace).GetProperty("Ys", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(channel, null);
                Assert.Equal(new[] { 2.5, 2.7, 2.6 }, ys);
            }
            finally
            {
                form.subSetMainCloseFlag(true);
                form.Close();
            }
        }

        [Fact]
        public void SavedYAxisSettings_ReadBackTheSame()
        {
            // The file's text is kept so the finally block can restore it, because saving the axis
            // settings rewrites this file.
            string file = "ParameterSet/ChartDefaultConfig.xml";
            string saved = File.ReadAllText(file);
            M_GraphsChartFrm form = ShowChartWindow();
            try
            {
                plotW chart = Find<plotW>(form, "plotW1");
                Plot plot = Find<Plot>(chart, "plot1");
                // Right-click on Y axis 1, Edit, change it, Save.
                Raise(plot, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 30, plot.Height / 2, 0));
                ((ToolStripMenuItem)chart.GetType().GetField("menuYAxisEdit", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(chart)).PerformClick();
                Find<TextBox>(chart, "txtYAxisSetName").Text = "Pressure";
                Find<TextBox>(chart, "txtYAxisSetMaxValue").Text = "4.5";
                Find<TextBox>(chart, "txtYAxisSetMinValue").Text = "-0.5";
                Find<TextBox>(chart, "txtYAxisSetDockStart").Text = "0";
                Find<TextBox>(chart, "txtYAxisSetDockEnd").Text = "0.5";
                Find<Button>(chart, "btnYAxisSetSave").PerformClick();

                // Entry 1 of the saved resource is the axis that was edited, while plot.YAxes[0]
                // is its on-screen counterpart checked below.
                YAxisParameter axis = LanguageUnit.GetPlotYAxisParameterResource("Chart", "Y-Axis")[1];
                Assert.Equal("Pressure", axis.DisplayNameStr);
                Assert.Equal(4.5, axis.MaxValue);
                Assert.Equal(-0.5, axis.MinValue);
                Assert.Equal(0, axis.StartLocation);
                Assert.Equal(0.5, axis.StopLocation);
                Assert.Equal("Pressure", plot.YAxes[0].TitleText);
            }
            finally
            {
                form.subSetMainCloseFlag(true);
                form.Close();
                // The XML is restored only after the form is closed.
                File.WriteAllText(file, saved);
            }
        }
    }
}
