/*
 * Tests for the batch dialog that Module1.DoGFBatch shows modally, and for the primary naming-rule
 * helpers. Batch hooks Application.Idle, finds the open BatchDialogWin and runs a test's actions
 * inside the modal loop. Those actions must end with Apply or Cancel, or DoGFBatch never returns.
 * The dialog's controls are private and are reached by field name through Get, so renaming one of
 * those fields breaks these tests. The last two tests skip the dialog's controls: one calls the
 * plug-in entry, and one calls InsertPrmBatchNaming and RemovePrmBatchNaming directly.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DortaLin.Tests
{
    public unsafe class BatchDialogTests
    {
        /// <summary>
        /// Reads a non-public instance field by its name. A name that no longer exists makes
        /// GetField return null, and the GetValue call then throws NullReferenceException.
        /// </summary>
        static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        // Runs DoGFBatch on the settings and drives the dialog once it is up.
        static int Batch(BatchSettings* settings, Action<BatchDialogWin> drive)
        {
            // The handler is first declared as null so that the lambda can refer to itself and
            // unhook.
            EventHandler idle = null;
            idle = (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is BatchDialogWin dialog)
                    {
                        // Unhooking before drive runs keeps the actions to a single run. Otherwise
                        // every later idle tick inside the modal loop would drive the dialog
                        // again.
                        Application.Idle -= idle;
                        drive(dialog);
                        return;
                    }
                }
            };
            Application.Idle += idle;
            // DoGFBatch blocks in the dialog's modal loop, and the idle handler fires from inside
            // that loop, so drive runs before this call returns.
            return Module1.DoGFBatch(settings, true);
        }

        /// <summary>
        /// With the default settings, the test expects the dialog to show one naming rule per list:
        /// adding one primary rule gives 2, and the secondary list comes back as 1.
        /// </summary>
        [Fact]
        public void TheDialogShowsTheSettingsAndApplyWritesTheEditsBack()
        {
            BatchSettings settings = default(BatchSettings);
            settings.mSrcType = 1;
            settings.mPrmJpegQuality = 5;
            int result = Batch(&settings, dialog =>
            {
                Button choose = Get<Button>(dialog, "srcChooseButton");
                // With a source type of 1 the choose button is disabled, and selecting index 0
                // enables it.
                Assert.False(choose.Enabled);
                Get<ComboBox>(dialog, "srcTypePopup").SelectedIndex = 0;
                Assert.True(choose.Enabled);

                Get<TabControl>(dialog, "tab").SelectedIndex = 2;
                Get<Button>(Get<BatchNamingViewWin[]>(dialog, "mPrmNamingViews")[0], "addButton").PerformClick();
                TextBox quality = Get<TextBox>(Get<BatchJpegOptionsViewWin>(dialog, "mPrmFileJpegOptionsView"), "qualityEdit");
                Assert.Equal("5", quality.Text);
                // The typed 20 is expected to come back as 12 in mPrmJpegQuality, so the quality
                // field holds at most 12.
                quality.Text = "20";
                Get<Button>(dialog, "applyButton").PerformClick();
            });
            Assert.Equal(0, result);
            Assert.Equal(0, settings.mSrcType);
            Assert.Equal(2, settings.mPrmNamingCount);
            Assert.Equal(1, settings.mSecNamingCount);
            Assert.Equal(12, settings.mPrmJpegQuality);
        }

        /// <summary>
        /// Cancel is expected to make DoGFBatch return 1. The secondary count still reads 1
        /// afterwards, even though it started at 0.
        /// </summary>
        [Fact]
        public void ANamingListKeepsOneToThreeRulesAndCancelReturnsOne()
        {
            BatchSettings settings = default(BatchSettings);
            int result = Batch(&settings, dialog =>
            {
                Get<TabControl>(dialog, "tab").SelectedIndex = 3;
                Get<CheckBox>(dialog, "secEnableCheckbox").Checked = true;
                BatchNamingViewWin[] views = Get<BatchNamingViewWin[]>(dialog, "mSecNamingViews");
                // Adding after views[0] and then views[1] reaches three rules, and the third
                // view's add button is then disabled.
                Get<Button>(views[0], "addButton").PerformClick();
                Get<Button>(views[1], "addButton").PerformClick();
                Assert.Equal(3, dialog.CountSecNamingViews());
                Assert.False(Get<Button>(views[2], "addButton").Enabled);

                // Three deletions leave one rule, not zero: the last rule stays and its delete
                // button is disabled.
                dialog.DelSecBatchNamingView(views[0]);
                dialog.DelSecBatchNamingView(views[0]);
                dialog.DelSecBatchNamingView(views[0]);
                Assert.Equal(1, dialog.CountSecNamingViews());
                Assert.False(Get<Button>(views[0], "delButton").Enabled);
                Get<Button>(dialog, "cancelButton").PerformClick();
            });
            Assert.Equal(1, result);
            Assert.Equal(1, settings.mSecNamingCount);
        }

        [Fact]
        public void OptionFieldsAreClampedToTheirSlidersAndDefaultRestoresThem()
        {
            BatchSettings settings = default(BatchSettings);
            Batch(&settings, dialog =>
            {
                Get<TabControl>(dialog, "tab").SelectedIndex = 4;
                // Typing 500 is expected to move the slider only to 300. The radius slider, never
                // touched, reads 1.
                Get<TextBox>(dialog, "optionsSharpeningAmountEdit").Text = "500";
                Assert.Equal(300, Get<TrackBar>(dialog, "optionsSharpeningAmountSlider").Value);
                Assert.Equal(1, Get<TrackBar>(dialog, "optionsSharpeningRadiusSlider").Value);
                // Default is expected to restore sharpening amount 100, radius 2 and texture
                // threshold 10, which Apply then writes into the settings.
                Get<Button>(dialog, "optionsSharpeningDefault").PerformClick();
                Get<Button>(dialog, "applyButton").PerformClick();
            });
            Assert.Equal(100, settings.mSharpeningAmount);
            Assert.Equal(2, settings.mSharpeningRadius);
            Assert.Equal(10, settings.mTextureThreshold);
        }

        [Fact]
        public void ThePlugInStartStopsAtTheLicenceCheck()
        {
            // This closes the first form that opens, whatever it is, so the test cannot hang on
            // the licence check. The plug-in entry is expected to return 1 and to leave the naming
            // count at 0.
            EventHandler idle = null;
            idle = (s, e) =>
            {
                if (Application.OpenForms.Count > 0)
                {
                    Application.Idle -= idle;
                    Application.OpenForms[0].Close();
                }
            };
            Application.Idle += idle;
            BatchSettings settings = default(BatchSettings);
            PSActionsPlugInMessage message = default(PSActionsPlugInMessage);
            message.mSettings = &settings;
            Assert.Equal(1, Module1.OnPlugInAction(Module1.AllocatePlugin(null), &message));
            Assert.Equal(0, settings.mPrmNamingCount);
        }

        [Fact]
        public void InsertingANamingRuleLeavesTheOthersWhereTheyAre()
        {
            BatchSettings settings = default(BatchSettings);
            // Rules do not move in memory when one is inserted ahead of them. The pointer to the
            // first rule still reads 7 after a second rule is put at position 0. mPrmNamingOrder
            // holds slot offsets from mPrmNaming0, so once position 0 is removed, order[0] names
            // the first rule's slot.
            BatchSettings.BatchNaming* first = Module1.InsertPrmBatchNaming(&settings, 0);
            first->mSequenceStart = 7;
            BatchSettings.BatchNaming* second = Module1.InsertPrmBatchNaming(&settings, 0);
            Assert.Equal(7, first->mSequenceStart);
            Assert.Equal(0, second->mSequenceStart);
            Module1.RemovePrmBatchNaming(&settings, 0);
            Assert.Equal(1, settings.mPrmNamingCount);
            Assert.Equal(first - &settings.mPrmNaming0, settings.mPrmNamingOrder[0]);
        }
    }
}
