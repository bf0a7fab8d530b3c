/*
 * Tests for the ValvoNix controls that replace designer controls in the forms. These are
 * collapsible panes and their stacking view, scroll bars, a scroll view, a slider, a numeric text
 * box and a pop-up menu button. Raise calls a control's protected On* method, so focus and click
 * handling run without real input. Pane builds a view with a 20-high header, the way the forms do.
 * Most tests read sizes and values straight after one call. The numbers they expect, such as
 * heights after collapsing or a thumb position after a step, act as worked examples of each
 * control's arithmetic.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ValvoNix;
using Xunit;

namespace DortaLin.Tests
{
    public class ControlsTests
    {
        /// <summary>
        /// This finds the protected method on Control and invokes it with EventArgs.Empty, which
        /// fits the single-argument On* handlers used here.
        /// </summary>
        static void Raise(Control c, string method)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        // A pane as the forms build one: header with label and triangle, designer controls swapped for ValvoNix ones.
        static BridaTixCollapsibleView Pane(Form form, int height, out BridaTixDisclosureTriangleControl triangle)
        {
            // The header is 20 high, and that is the height a collapsed pane is expected to keep.
            var view = new BridaTixCollapsibleView { Size = new Size(200, height), ExpandAnimationSpeed = AnimationSpeed.Medium };
            var header = new BridaTixCollapsibleHeaderView { Size = new Size(200, 20) };
            view.Controls.Add(header);
            view.Header = header;
            header.Controls.Add(new BridaTixLabel());
            triangle = new BridaTixDisclosureTriangleControl();
            header.Controls.Add(triangle);
            triangle.Size = new Size(9, 9);
            form.Controls.Add(view);
            return view;
        }

        [Fact]
        public void PaneControlsPaintAndTheTriangleCollapsesAndExpandsThePane()
        {
            using (var form = new Form { Size = new Size(300, 400) })
            {
                BridaTixDisclosureTriangleControl triangle, unused;
                var first = Pane(form, 100, out triangle);
                var combo = new ComboBox();
                combo.Items.AddRange(new object[] { "a", "b" });
                var check = new CheckBox();
                var label = new Label { Size = new Size(40, 20) };
                first.Controls.AddRange(new Control[] { combo, check, label, new BridaTixSlider(), new BridaTixHScrollBar(), new BridaTixVScrollBar() });
                // These constructors are handed the designer controls they replace, and their
                // results are dropped. Only the replacements they put in the pane are drawn below.
                new BridaTixPopUpButton(combo);
                new BridaTixCheckBox(check);
                new BridaTixTextBox(label);
                var second = Pane(form, 80, out unused);
                var panes = new BridaTixCollapsiblePanesView { Width = 200 };
                panes.appendPanel(first);
                panes.appendPanel(second);
                form.Controls.Add(panes);
                form.Show();
                // Every control in the first pane is drawn to a bitmap. This test has no assertion
                // on the pixels: it checks only that painting does not throw.
                using (var bmp = new Bitmap(300, 400))
                    foreach (Control c in first.Controls)
                        c.DrawToBitmap(bmp, new Rectangle(0, 0, 300, 400));

                Raise(triangle, "OnClick");
                // Collapsing keeps only the 20-high header. The second pane moves up to 20, and
                // the panes view shrinks to 20 + 80 = 100.
                Assert.Equal(new[] { 20, 20, 100 }, new[] { first.Height, second.Top, panes.Height });
                Assert.Equal(BridaTixDisclosureTriangleControl.States.Collapsed, triangle.State);

                Raise(triangle, "OnClick");
                // Expanding restores the first pane's 100, so the second pane sits at 100 and the
                // view is 100 + 80 = 180.
                Assert.Equal(new[] { 100, 100, 180 }, new[] { first.Height, second.Top, panes.Height });
                Assert.Equal(BridaTixDisclosureTriangleControl.States.Expanded, triangle.State);
            }
        }

        [Fact]
        public void APlainPanelInThePanesViewResizesTheView()
        {
            var panes = new BridaTixCollapsiblePanesView();
            var panel = new Panel { Height = 50 };
            panes.appendPanel(panel);
            // The panes view follows a plain panel's later change of height, here from 50 to 70.
            panel.Height = 70;
            Assert.Equal(70, panes.Height);
        }

        [Fact]
        public void ACheckBoxReplacementStaysCheckedAndAnOvalButtonFillsItsLaterSize()
        {
            using (var form = new Form())
            {
                var check = new CheckBox { Checked = true };
                form.Controls.Add(check);
                // The replacement is expected to keep the Checked state of the check box it is
                // built from.
                Assert.True(new BridaTixCheckBox(check).Checked);

                var oval = new BridaTixOvalButton();
                form.Controls.Add(oval);
                oval.Size = new Size(200, 24);
                using (var bmp = new Bitmap(200, 24))
                {
                    oval.DrawToBitmap(bmp, new Rectangle(0, 0, 200, 24));
                    // The oval is resized after it was added. The grey expected at x 150 of 200
                    // shows that the fill follows the later size.
                    Assert.Equal(Color.FromArgb(70, 70, 70).ToArgb(), bmp.GetPixel(150, 12).ToArgb());
                }
            }
        }

        [Fact]
        public void PaneThatIsNotCollapsibleIgnoresTheTriangle()
        {
            using (var form = new Form())
            {
                BridaTixDisclosureTriangleControl triangle;
                var view = Pane(form, 100, out triangle);
                // With IsCollapsible false, a triangle click is ignored: the pane stays expanded
                // at 100.
                view.IsCollapsible = false;
                Raise(triangle, "OnClick");
                Assert.True(view.Expanded);
                Assert.Equal(100, view.Height);
            }
        }

        [Fact]
        public void AnimationHandlerThatReturnsTrueResizesThePaneItself()
        {
            using (var form = new Form())
            {
                BridaTixDisclosureTriangleControl triangle;
                var view = Pane(form, 100, out triangle);
                BridaTixCollapsibleView.BridaTixCollapsibleViewEventArgs seen = null;
                // A handler that returns true is given the target state and frame: not expanded,
                // and header height 20. The view's own height stays 100, because the handler has
                // taken on the resize.
                view.AnimationDelegate += (s, e) => { seen = e; return true; };
                view.toggleState();
                Assert.False(seen.ViewExpanded);
                Assert.Equal(20, seen.NewFrame.Height);
                Assert.Equal(100, view.Height);
            }
        }

        [Fact]
        public void HScrollBarThrowsOutOfRangeWhereVScrollBarClamps()
        {
            var h = new BridaTixHScrollBar();
            // The horizontal bar throws for 101, which is above its maximum of 100, whether it is
            // set as Value or as Minimum, and Value stays 0.
            Assert.Throws<ArgumentOutOfRangeException>(() => h.Value = 101);
            Assert.Throws<ArgumentOutOfRangeException>(() => h.Minimum = 101);
            Assert.Equal(0, h.Value);

            var v = new BridaTixVScrollBar();
            // Given the same values, the vertical bar clamps instead: both Value and Minimum end
            // at 100.
            v.Value = 101;
            v.Minimum = 150;
            Assert.Equal(new[] { 100, 100 }, new[] { v.Value, v.Minimum });
        }

        /// <summary>
        /// These subclasses expose protected members of the bars so the test can read them.
        /// </summary>
        class HBar : BridaTixHScrollBar
        {
            internal int ThumbWidth => ThumbRectangle.Width;
            internal void Step() => SmallIncrement();
        }

        class VBar : BridaTixVScrollBar
        {
            internal int Domain => PixelDomain;
        }

        [Fact]
        public void ScrollBarsMapTheThumbOntoARangeFromANonZeroMinimum()
        {
            var h = new HBar { Size = new Size(202, 15), Maximum = 150, Minimum = 50, LargeChange = 120 };
            // A LargeChange of 120 over a range of 50 to 150 is expected to give a thumb 200 wide
            // in a 202-wide bar.
            Assert.Equal(200, h.ThumbWidth);
            h.LargeChange = 10;
            h.ThumbPosition = 1000;
            Assert.Equal(150, h.Value);
            h.ThumbPosition = 0;
            h.Step();
            // Positions count from the minimum. Thumb 0 with one small step gives value 51 and
            // thumb position 1, not 1 and 1.
            Assert.Equal(new[] { 51, 1 }, new[] { h.Value, h.ThumbPosition });

            var v = new VBar { Size = new Size(15, 202), Maximum = 150, Minimum = 50, Value = 100 };
            // A value of 100 is midway through 50 to 150, so the thumb is expected at half the
            // pixel domain.
            Assert.Equal(v.Domain / 2, v.ThumbPosition);
            v.ThumbPosition = 1000;
            Assert.Equal(150, v.Value);
            v.LargeChange = 0;
            v.ThumbPosition = 0;
            // With LargeChange 0, moving the thumb to 0 is expected to give the minimum, 50.
            Assert.Equal(50, v.Value);
        }

        [Fact]
        public void AScrollViewFollowsItsSizeAndPutsContentThatFitsBackAtTheTop()
        {
            var view = new BridaTixScrollView { Size = new Size(100, 202) };
            int resized = 0;
            // The handler is hooked after the initializer set Size, so the count of 1 is the
            // Height change alone.
            view.SizeChanged += (s, e) => resized++;
            var content = new Panel { Height = 500 };
            view.contentView = content;
            view.Height = 402;
            // The expected VerticalMaximum of 100 equals 500 − (402 − 2) for 500-high content.
            Assert.Equal(new[] { 100, 1 }, new[] { view.VerticalMaximum, resized });

            var bar = (BridaTixVScrollBar)view.Controls["vScrollBar"];
            bar.Value = 100;
            // Content 100 high fits the view. Moving the bar then puts it back at the top, so the
            // test expects content.Top to be 1.
            content.Height = 100;
            bar.Value = 50;
            Assert.Equal(1, content.Top);

            // Clearing contentView removes the content and leaves the vertical bar as the only
            // child control.
            view.contentView = null;
            Assert.Same(bar, view.Controls.Cast<Control>().Single());
        }

        [Fact]
        public void SliderFloatValueMapsOntoTheIntegerScaleAndReportsChangesOnce()
        {
            var slider = new BridaTixSlider { Maximum = 1000000, floatMin = 0, floatMax = 2 };
            var changes = new System.Collections.Generic.List<decimal>();
            slider.ValueChanged += (s, v) => changes.Add(v);
            // 0.5 in a float range of 0 to 2 is a quarter of the scale: 0.5 / 2 × 1000000 =
            // 250000. Setting the same float twice is expected to raise ValueChanged once.
            slider.floatValue = 0.5f;
            slider.floatValue = 0.5f;
            Assert.Equal(250000, slider.Value);
            Assert.Equal(0.5f, slider.floatValue);
            Assert.Equal(new decimal[] { 250000 }, changes.ToArray());
        }

        [Fact]
        public void SliderMinimumAboveMaximumDragsMaximumAndValueUp()
        {
            var slider = new BridaTixSlider();
            string order = "";
            slider.MaximumChanged += (s, v) => order += "max" + v;
            slider.MinimumChanged += (s, v) => order += "min" + v;
            slider.ValueChanged += (s, v) => order += "value";
            // A minimum of 12 above the default maximum raises MaximumChanged first and then
            // MinimumChanged. Value also moves to 12, and the expected order shows that no
            // ValueChanged is raised for it.
            slider.Minimum = 12;
            Assert.Equal("max12min12", order);
            Assert.Equal(new[] { 12, 12 }, new[] { slider.Maximum, slider.Value });
        }

        // Edits the text box the way a user does: the label is swapped for its editor, text typed, focus left.
        static string Edit(BridaTixTextBox box, string typed, bool abort = false)
        {
            Raise(box, "OnGotFocus");
            // Focus puts an editor named after the box, plus ":Editor", into the same parent. The
            // text is typed there, and losing focus ends the edit.
            var editor = (TextBox)box.Parent.Controls[box.Name + ":Editor"];
            editor.Text = typed;
            // An abort before focus is lost is expected to drop the typed text.
            if (abort)
                box.abortEditing();
            Raise(editor, "OnLostFocus");
            return box.Text;
        }

        static BridaTixTextBox TextBox(Form form)
        {
            var label = new Label { Name = "amount", Text = "5" };
            form.Controls.Add(label);
            form.Show();
            // The label is wrapped after the form is shown. The box takes whole numbers from 0 to
            // 10 and starts at 5.
            return new BridaTixTextBox(label) { NumbersOnly = true, Limits = true, Minimum = 0, Maximum = 10 };
        }

        [Fact]
        public void TextBoxKeepsItsTextForNonNumbersAndClampsToLimits()
        {
            using (var form = new Form())
            {
                var box = TextBox(form);
                int ended = 0, changed = 0;
                box.TextDidEndEditing += (s, e) => ended++;
                box.TextDidChange += (s, e) => changed++;
                // Non-numeric text keeps 5, 42 clamps to 10 and −3 clamps to 0. All three edits
                // raise TextDidEndEditing, but the rejected one raises no TextDidChange, giving 3
                // and 2.
                Assert.Equal("5", Edit(box, "abc"));
                Assert.Equal("10", Edit(box, "42"));
                Assert.Equal("0", Edit(box, "-3"));
                Assert.Equal(new[] { 3, 2 }, new[] { ended, changed });
            }
        }

        [Fact]
        public void TextBoxFollowsTheSlidersRangeAndDropsAbortedEdits()
        {
            using (var form = new Form())
            {
                var box = TextBox(form);
                var slider = new BridaTixSlider();
                // The box follows the slider's maximum, so once it is 50, the typed 42 is kept
                // instead of being clamped to 10.
                slider.MaximumChanged += box.bound_MaximumChanged;
                slider.Maximum = 50;
                Assert.Equal("42", Edit(box, "42"));
                Assert.Equal("42", Edit(box, "7", abort: true));
                Assert.Equal("7", Edit(box, "7"));
            }
        }

        static BridaTixPopUpButton PopUp(Form form, params object[] items)
        {
            var combo = new ComboBox();
            combo.Items.AddRange(items);
            form.Controls.Add(combo);
            return new BridaTixPopUpButton(combo);
        }

        [Fact]
        public void PopUpChecksOnlyTheSelectedMenuItem()
        {
            using (var form = new Form())
            {
                var popUp = PopUp(form, "a", "b", "c");
                popUp.Insert(1, "z");
                popUp.Add("d");
                // a, b, c becomes a z b c after the insert and a z b c d after the add, and
                // removing index 3 takes c, leaving a z b d.
                popUp.RemoveAt(3);
                popUp.SelectedIndex = 2;
                var items = popUp.ContextMenu.MenuItems;
                Assert.Equal("a z b d", string.Join(" ", new[] { items[0].Text, items[1].Text, items[2].Text, items[3].Text }));
                // Selecting index 2 checks b alone, and SelectedItem is that menu item, not the
                // combo entry.
                Assert.Equal(new[] { false, false, true, false }, new[] { items[0].Checked, items[1].Checked, items[2].Checked, items[3].Checked });
                Assert.Same(items[2], popUp.SelectedItem);
            }
        }

        [Fact]
        public void PopUpSelectingPastTheMenuThrowsButKeepsTheIndex()
        {
            using (var form = new Form())
            {
                var popUp = PopUp(form, "a");
                // Index 1 with one item throws, yet the getter still reads 1 afterwards.
                Assert.Throws<ArgumentOutOfRangeException>(() => popUp.SelectedIndex = 1);
                Assert.Equal(1, popUp.SelectedIndex);
            }
        }

        [Fact]
        public void PopUpSelectsTheNewLastItemWhenTheSelectedLastGoesAndPaintsWhenEmpty()
        {
            using (var form = new Form())
            using (var bmp = new Bitmap(100, 30))
            {
                var popUp = PopUp(form, "a", "b");
                form.Show();
                popUp.SelectedIndex = 1;
                popUp.RemoveAt(1);
                popUp.DrawToBitmap(bmp, new Rectangle(0, 0, 100, 30));
                // Removing the selected last item moves the selection and its check mark to the
                // new last item, index 0.
                Assert.Same(popUp.ContextMenu.MenuItems[0], popUp.SelectedItem);
                Assert.True(popUp.ContextMenu.MenuItems[0].Checked);
                // Drawing after Clear checks that the button paints with no items without
                // throwing.
                popUp.Clear();
                popUp.DrawToBitmap(bmp, new Rectangle(0, 0, 100, 30));
            }
        }

        [Fact]
        public void PopUpBuiltFromAnEmptyComboTakesItemsLater()
        {
            using (var form = new Form())
            {
                var popUp = PopUp(form);
                // A pop-up built from an empty combo accepts items later, and selecting one checks
                // it.
                popUp.Insert(0, "a");
                popUp.SelectedIndex = 0;
                Assert.True(popUp.ContextMenu.MenuItems[0].Checked);
            }
        }
    }
}
