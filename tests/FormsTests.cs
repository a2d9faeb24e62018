/*
 * Drives the forms library through real WinForms windows and plain objects, asserting on docking,
 * pinning to dock strips, layout strings, minimum sizes, menu strip height, message boxes, the
 * date picker, the grid source, shortcut parsing, live shortcuts and nested designers.
 * MainWithCenterView and DockedChild build a shown main window and dock children into it, and the
 * window tests pump messages with Application.DoEvents after each change so layout has run before
 * they assert. Input reaches windows through X11 calls on the display named by DISPLAY. The live
 * shortcut test sets the static KeyActionProvider.Enabled flag and restores it in a finally block.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;
using Xunit;

namespace Zydesk.Tests
{
    public class FormsTests
    {
        /// <summary>
        /// A shown main window whose view has one container for the centre.
        /// </summary>
        private static MdiMainForm MainWithCenterView()
        {
            MdiMainForm main = new MdiMainForm { Size = new Size(800, 600), Text = "Main" };
            MdiView view = new MdiView(main);
            // Only a Center container is added to the view, so the children docked by DockedChild
            // at DockPosition.Center have a place in it.
            view.AddDesignable(new ViewContainer(view, main, DockPosition.Center));
            main.View = view;
            main.Show();
            // Processes the pending show and layout messages so callers get a window that already
            // has its size and handles.
            Application.DoEvents();
            return main;
        }

        private static MdiChildForm DockedChild(MdiMainForm main, string id)
        {
            // The id doubles as the caption. The test that calls this disposes the child itself.
            MdiChildForm child = new MdiChildForm(id) { Text = id, DockPosition = DockPosition.Center };
            main.DockMdiForm(child);
            Application.DoEvents();
            return child;
        }

        [Fact]
        public void ChildWindowDocksIntoTheMainWindowAndFloatsAgain()
        {
            using (MdiMainForm main = MainWithCenterView())
            {
                MdiChildForm child = DockedChild(main, "docking");

                // A docked child sits inside MdiChildrenControl's client area and uses the docked
                // border width.
                Assert.True(child.IsMdiChild);
                Assert.Same(main.MdiChildrenControl, child.Parent);
                Assert.True(main.MdiChildrenControl.ClientRectangle.Contains(child.Bounds));
                Assert.Equal(child.MdiChildBorderWidthDocked, child.BorderWidth);

                // Clearing MdiParent is how the window is floated. After pumping it must be
                // top-level, use the undocked border width and be gone from the view's Forms list.
                child.MdiParent = null;
                Application.DoEvents();

                Assert.False(child.IsMdiChild);
                Assert.True(child.TopLevel);
                Assert.Equal(child.MdiChildBorderWidthUndocked, child.BorderWidth);
                Assert.Empty(((MdiView)main.View).Forms);
                // Disposed here because the using block disposes only main.
                child.Dispose();
            }
        }

        [Fact]
        public void PinMovesTheWindowToTheDockStripAndUnpinDocksItBack()
        {
            using (MdiMainForm main = MainWithCenterView())
            {
                MdiChildForm child = DockedChild(main, "pinning");
                // Content height before pinning. The bottom strip must take exactly its Thickness
                // from it, for example 500 becomes 475 with a thickness of 25.
                int contentHeight = main.MdiChildrenControl.Height;

                // Pinning takes the child out of the MDI area and lists it in
                // DockStripBottom.Forms.
                main.Pin(child);
                Application.DoEvents();

                Assert.True(child.DockStripped);
                Assert.False(child.IsMdiChild);
                Assert.Contains(child, main.DockStripBottom.Forms);
                Assert.Equal(contentHeight - main.DockStripBottom.Thickness, main.MdiChildrenControl.Height);

                // Unpinning docks it back at Center, and the emptied bottom strip drops to a
                // Thickness of 0 so it takes no room.
                main.Unpin(child);
                Application.DoEvents();

                Assert.False(child.DockStripped);
                Assert.True(child.IsMdiChild);
                Assert.Equal(DockPosition.Center, child.DockPosition);
                Assert.Equal(0, main.DockStripBottom.Thickness);
                child.Dispose();
            }
        }

        [Fact]
        public void LayoutStringRestoresTheWindowsPlace()
        {
            using (MdiMainForm main = MainWithCenterView())
            {
                MdiChildForm child = DockedChild(main, "layout");
                // LayoutParam's getter writes the window's place as a string, and its setter reads
                // one back.
                MdiChildLayoutHandler layout = new MdiChildLayoutHandler(null, child, main, "layout");

                // A window that was never on a dock strip gives a string that reads back.
                string docked = layout.LayoutParam;
                layout.LayoutParam = docked;
                // The string has 18 semicolon-separated fields, that is 17 semicolons. Adding or
                // removing a field changes this count.
                Assert.Equal(18, docked.Split(';').Length);

                main.Pin(child);
                // Hiding a tool strip button while pinned makes the captured string record both
                // the strip place and the tool strip state.
                child.ToolStrip1.Deserialize("hidden_button");
                string pinned = layout.LayoutParam;
                main.Unpin(child);
                // Unpinning and showing every button again gives the restore visible work to do.
                child.ToolStrip1.Deserialize("");
                Assert.False(child.DockStripped);

                layout.LayoutParam = pinned;
                // The test calls Update after assigning the string and then pumps messages before
                // checking that the strip place and the hidden button are back.
                layout.Update();
                Application.DoEvents();

                Assert.True(child.DockStripped);
                Assert.Contains(child, main.DockStripBottom.Forms);
                Assert.Equal(DockPosition.BottomStrip, child.DockPosition);
                Assert.True(child.ToolStrip1.IsHidden("hidden_button"));
                child.Dispose();
            }
        }

        [Fact]
        public void AWindowDockedBesideANarrowOneKeepsItsMinimumSize()
        {
            using (MdiMainForm main = new MdiMainForm { Size = new Size(800, 300), Text = "Main" })
            {
                // No layout names the columns' widths: the left column starts at none.
                MdiView view = new MdiView(main);
                view.AddDesignable(new ViewContainer(view, main, DockPosition.Left));
                view.AddDesignable(new ViewContainer(view, main, DockPosition.Center));
                main.View = view;
                main.Show();
                MdiChildForm narrow = new MdiChildForm("narrow") { DockPosition = DockPosition.Left };
                main.DockMdiForm(narrow);
                MdiChildForm wide = new MdiChildForm("wide") { DockPosition = DockPosition.Center };
                main.DockMdiForm(wide);
                // Search asks for a 341x175 client area but allows a minimum of 135x60.
                MdiChildForm search = new MdiChildForm("search") { ClientSize = new Size(341, 175), MinimumSize = new Size(135, 60), DockPosition = DockPosition.Left };
                int narrowest = int.MaxValue;
                // Records the smallest width search takes on any SizeChanged. Starting at
                // int.MaxValue lets the first event always lower it. If no event fires, the value
                // stays at MaxValue and the assert passes.
                search.SizeChanged += (s, e) => narrowest = Math.Min(narrowest, search.Width);
                main.DockMdiForm(search);
                Application.DoEvents();

                Assert.True(narrow.Width < search.MinimumSize.Width);
                // Fails with the narrowest width in the message if docking squeezed search below
                // 135 even for one size change.
                Assert.True(narrowest >= search.MinimumSize.Width, "docked at " + narrowest);
                foreach (Form f in new Form[] { narrow, wide, search })
                    f.Dispose();
            }
        }

        [Fact]
        public void TheMenuStripKeepsItsHeightThroughLayoutPassesAndAResize()
        {
            using (MdiMainForm main = MainWithCenterView())
            {
                var strip = new MenuStrip();
                strip.Items.Add(new ToolStripMenuItem("File"));
                main.MenuStrip = strip;
                Application.DoEvents();
                // Height after the first layout with a one-item menu, the reference for the later
                // passes.
                int height = strip.Height;

                // A layout load lays the main window out again (ZydeskForm's layout item).
                for (int i = 0; i < 3; i++)
                    main.UpdateMdiMainFormDesign();
                // Three relayouts followed by a resize to 700x500: a strip that grew on each pass
                // or on resize would differ from the recorded height.
                main.Size = new Size(700, 500);
                Application.DoEvents();

                Assert.Equal(height, strip.Height);
            }
        }

        [Fact]
        public void MessageBoxWithATimeCloses()
        {
            // Starts at Yes so that the assert fails both when Show returns Yes and when it never
            // ran.
            DialogResult result = DialogResult.Yes;
            Thread thread = new Thread(() => result = MdiMessageBox.Show("text", "caption", 1));
            // The box runs on its own thread set to a single-threaded apartment, as WinForms
            // dialogs need. Join fails the test after 20000 ms if the box never closes on its own.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            Assert.True(thread.Join(20000));
            Assert.NotEqual(DialogResult.Yes, result);
        }

        [Fact]
        public void MessageBoxShowsItsButtonsAndAnswersAClick()
        {
            // One button (every licence and error message) and two (every question): the
            // rightmost is the one that fell outside the box.
            foreach (var buttons in new[] { MessageBoxButtons.OK, MessageBoxButtons.YesNo })
            {
                using (MdiMessageBoxDialog dialog = new MdiMessageBoxDialog("Licence Exceeded", "Licence Verification Failed", buttons))
                {
                    // Ten seconds gives the synthetic click time to arrive before the dialog's own
                    // timer acts.
                    dialog.Seconds = 10;
                    string[] outside = null;
                    dialog.Shown += (s, e) =>
                    {
                        // Pumps once so the FlowLayoutPanel has placed its buttons before their
                        // rectangles are read.
                        Application.DoEvents();
                        Button[] shown = dialog.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().ToArray();
                        // A button counts as outside when its screen rectangle, mapped into the
                        // dialog's client coordinates, is not wholly inside ClientRectangle. Its
                        // text is collected so the assert names it.
                        outside = shown.Where(b => !dialog.ClientRectangle.Contains(dialog.RectangleToClient(b.RectangleToScreen(b.ClientRectangle)))).Select(b => b.Text).ToArray();
                        Point centre = shown[0].PointToScreen(new Point(shown[0].Width / 2, shown[0].Height / 2));
                        string display = Environment.GetEnvironmentVariable("DISPLAY");
                        // The click is sent from another thread so that ShowDialog's modal loop is
                        // running when it arrives. shown[0], the first button in the panel, is
                        // clicked.
                        new Thread(() => ZyDeskStartTests.Click(display, centre.X, centre.Y)).Start();
                    };

                    DialogResult result = dialog.ShowDialog();
                    Assert.Empty(outside);
                    // The first panel button is expected to answer OK for OK and No for YesNo. In
                    // the YesNo box, No comes first among the panel's controls.
                    Assert.Equal(buttons == MessageBoxButtons.OK ? DialogResult.OK : DialogResult.No, result);
                }
            }
        }

        [Fact]
        public void DatePickerPopupReturnsThePickedDate()
        {
            DateTime day = new DateTime(2024, 5, 15);
            using (DatePickerPopup popup = new DatePickerPopup())
            {
                // Setting SelectedDate alone, without showing the popup, must fill Selected and
                // set DialogResult to OK.
                popup.SelectedDate = day;

                Assert.Equal(day, popup.Selected);
                Assert.Equal(DialogResult.OK, popup.DialogResult);
            }

            DatePicker picker = new DatePicker { CanSelectWeekends = true, SelectionState = DatePickerSelectionState.OneWeek };
            DateTime[] reported = null;
            picker.DateSelectionChanged += (s, e) => reported = e.DateTimes;
            // With OneWeek, SelectDate reports a whole week. If DateSelectionChanged never fires,
            // reported stays null and the next line throws.
            picker.SelectDate(day);

            Assert.Equal(7, reported.Length);
            Assert.Contains(day, reported);
            // The week is aligned to the current culture: its earliest day falls on
            // FirstDayOfWeek, for example Monday in a culture whose weeks start on Monday.
            Assert.Equal(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek, reported.Min().DayOfWeek);
        }

        [Fact]
        public void GridSourceFiltersACopyAndWaitsWhileALayoutLoads()
        {
            GridSource<string> source = new GridSource<string>();
            GridSourceCollectionEventHandler<string> filter = (s, e) => e.RemoveAll(x => x.StartsWith("b"));
            source.BeforeCollectionSet += filter;
            // The handler gets a list it may edit. Removing the items that start with "b" leaves a
            // and c as the visible collection.
            source.Collection = new[] { "a", "b1", "c" };
            Assert.Equal(new[] { "a", "c" }, source.Collection);

            source.BeforeCollectionSet -= filter;
            // After the filter is removed, Invalidate gives 3 items, not 2. The source kept the
            // unfiltered input and filters again from it.
            source.Invalidate();
            Assert.Equal(3, source.Count);

            source.Mode = GridSourceCollectionMode.LayoutHandlerLoading;
            // While a layout loads, setting the collection does not change what the source shows:
            // the count stays at 3.
            source.Collection = new[] { "x" };
            Assert.Equal(3, source.Count);
            source.Mode = GridSourceCollectionMode.Normal;
            // Back in Normal mode, Invalidate shows the collection set during loading.
            source.Invalidate();
            Assert.Equal(new[] { "x" }, source.Collection);
        }

        [Fact]
        public void ShortcutTextGivesItsKeys()
        {
            // The unknown part NoSuchKey is dropped, so ToString gives only the two known keys.
            KeyActionCollection shortcut = KeyActionCollection.ParseFromString("id", "Find", "ControlKey+F+NoSuchKey", false);

            Assert.Equal("ControlKey+F", shortcut.ToString());
            Keys keyData;
            Assert.True(shortcut.AsKeyValue(out keyData));
            // ControlKey becomes the Control modifier flag combined with the F key code.
            Assert.Equal(Keys.Control | Keys.F, keyData);

            // Merging a G down and G up adds one key, so both arrays have 3 entries. A Keys value
            // holds only one key code plus modifiers, so F and G together cannot be returned by
            // AsKeyValue.
            KeyActionCollection merged = shortcut.MergeAnd(new[] { new KeyAction(new KeyEventArgs(Keys.G), KeyActionType.KeyDown, 0), new KeyAction(new KeyEventArgs(Keys.G), KeyActionType.KeyUp, 0) });
            Assert.Equal(3, merged.TrimmedArray.Length);
            Assert.Equal(3, merged.ShortcutCollectionArray.Length);
            Assert.False(merged.AsKeyValue(out keyData));
        }

        /// <summary>
        /// Ctrl+F pressed on the X display while a window has the focus: the key messages reach
        /// the provider, which keeps Ctrl in its held keys only while GetKeyState (user32) reports
        /// it down, and runs each handler registered for the shortcut.
        /// </summary>
        [Fact]
        public void ShortcutRunsWhileItsKeysAreHeld()
        {
            // A second X connection is opened only to focus the window and fake the key events.
            // The assert fails when DISPLAY names no reachable server.
            IntPtr display = ZyDeskStartTests.XOpenDisplay(Environment.GetEnvironmentVariable("DISPLAY"));
            Assert.NotEqual(IntPtr.Zero, display);
            uint ctrl = ZyDeskStartTests.XKeysymToKeycode(display, (UIntPtr)0xffe3);
            uint f = ZyDeskStartTests.XKeysymToKeycode(display, (UIntPtr)0x66);
            int fired = 0;
            // Saved because Enabled is static and shared by the whole process. The finally block
            // puts it back.
            bool enabled = KeyActionProvider.Enabled;
            KeyActionProvider provider = new KeyActionProvider();
            KeyActionCollection find = KeyActionCollection.ParseFromString("find-test", "Find", "ControlKey+F", false);
            ShortcutHandler handler = (s, e) => { fired++; return true; };
            int firedSecond = 0;
            // A second handler on the same shortcut checks that registering it keeps the first,
            // and that one press runs each of them once.
            ShortcutHandler second = (s, e) => { firedSecond++; return true; };
            using (Form form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(0, 0), Size = new Size(300, 200) })
            {
                TextBox box = new TextBox();
                form.Controls.Add(box);
                try
                {
                    KeyActionProvider.Enabled = true;
                    provider.RegisterShortCut(find, handler, "test");
                    provider.RegisterShortCut(find, second, "test");
                    form.Show();
                    Application.DoEvents();
                    // No window manager under Xvfb: the window takes the keyboard focus itself.
                    XSetInputFocus(display, form.Handle, 2, IntPtr.Zero);
                    ZyDeskStartTests.XFlush(display);
                    box.Focus();
                    // Waits up to 10 seconds for the form to become active. Keys faked before that
                    // could reach another window.
                    Assert.True(Pump(() => Form.ActiveForm == form, 10), "active");

                    ZyDeskStartTests.XTestFakeKeyEvent(display, ctrl, true, UIntPtr.Zero);
                    ZyDeskStartTests.XTestFakeKeyEvent(display, f, true, UIntPtr.Zero);
                    // Flush sends the queued press events to the server, and Pump then waits for
                    // the handler to run.
                    ZyDeskStartTests.XFlush(display);
                    Assert.True(Pump(() => fired > 0, 10));
                }
                finally
                {
                    // Releases are sent in reverse order inside finally, so the keys are not left
                    // held on the shared display when an assert throws.
                    ZyDeskStartTests.XTestFakeKeyEvent(display, f, false, UIntPtr.Zero);
                    ZyDeskStartTests.XTestFakeKeyEvent(display, ctrl, false, UIntPtr.Zero);
                    ZyDeskStartTests.XFlush(display);
                    ZyDeskStartTests.XCloseDisplay(display);
                    provider.UnregisterShortCut(find, handler, "test");
                    provider.UnregisterShortCut(find, second, "test");
                    KeyActionProvider.Enabled = enabled;
                }
            }
            // Counted after the form is disposed, so a handler running again during teardown would
            // also fail here.
            Assert.Equal(1, fired);
            Assert.Equal(1, firedSecond);
        }

        [DllImport("libX11.so.6")] private static extern int XSetInputFocus(IntPtr display, IntPtr window, int revertTo, IntPtr time);

        private static bool Pump(Func<bool> condition, int seconds)
        {
            // Polls up to seconds * 20 times with 50 ms sleeps, so 10 gives 200 rounds of about 10
            // s plus the time spent pumping. Each round pumps messages so the awaited events can
            // be handled.
            for (int i = 0; i < seconds * 20 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            // Checks the condition once more, so a condition met during the last round still
            // counts.
            return condition();
        }

        /// <summary>
        /// A row of two nested designers laid out: the second is moved to its place and keeps
        /// its width, so the row ends at the designer's right edge.
        /// </summary>
        [Fact]
        public void ANestedDesignerMovedToItsPlaceKeepsItsSize()
        {
            Designer2D<IDesignable> row = new Designer2D<IDesignable> { Orientation = Orientation.Horizontal };
            Designer2D<IDesignable> left = new Designer2D<IDesignable> { Enabled = true };
            Designer2D<IDesignable> right = new Designer2D<IDesignable> { Enabled = true };
            row.AddDesignable(left);
            row.AddDesignable(right);
            // The size is set before Design, which lays both children out within 200x100.
            row.Size = new Size(200, 100);
            row.Design();

            Assert.Equal(200, right.Location.X + right.Size.Width);
            Assert.Equal(100, right.Size.Height);
        }
    }
}
