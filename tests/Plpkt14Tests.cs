/*
 * Exercises the plpkt14 monitor layout program from its main window down to its data objects.
 * SeededRegistry writes one trader's monitors and securities under the program's base key once for
 * the whole collection, and each test then opens a fresh MainForm that loads them into one MDI
 * window per monitor. Tests work through menus, modal dialogs answered by Dialogs.Drive, key and
 * mouse handlers, and drag and drop, then check the rows, window titles and data objects. Calls to
 * the pricing session are read back from the per-test log file that PRICELINK_LOG names. Each test
 * works on a monitor of its own, so tests that change one monitor do not disturb the others.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using plpkt14.DataObjects;
using plpkt14.UI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Seeds one trader's monitors and securities before MonitorManager first loads them. Mono's
    /// registry gives key names back in lower case, so the names here are lower case.
    /// </summary>
    public class SeededRegistry
    {
        public SeededRegistry()
        {
            // BASE_KEY_NAME is private, so it is read by reflection to seed exactly the key the
            // program loads from.
            string baseKeyName = (string)typeof(plpkt14.Configuration.Settings).GetField("BASE_KEY_NAME", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            RegistryKey trader = Registry.LocalMachine.CreateSubKey(baseKeyName + @"\1");
            Monitor(trader, "prices:12", 'F', 23, "sec_b/1/2", "sec_a/1/1", "sec_c/2/1");
            // Slot ')' is stored as its character code 41, with access type 8, and sec_m sits on
            // page 0.
            Monitor(trader, "bonds:3", ')', 8, "sec_m/0/0");
            Monitor(trader, "edits:1", 'F', 23, "sec_e1/1/1", "sec_e2/1/2");
            Monitor(trader, "drags:2", 'F', 23, "sec_d1/1/1", "sec_d2/1/2", "sec_d3/1/3", "sec_d4/2/1");
            Monitor(trader, "sends:5", 'C', 23, "sec_s1/1/1");
            Monitor(trader, "clears:6", 'F', 23, "sec_x1/1/1");
            Monitor(trader, "closes:7", 'F', 23);
            Monitor(trader, "gaps:8", 'F', 23, "sec_g2/1/2", "sec_g4/1/4", "sec_g6/1/6");
            // sec_a is already placed on prices, so only free1 and free2 are expected in the
            // unassigned list.
            foreach (string id in new[] { "free1", "free2", "sec_a" })
            {
                trader.CreateSubKey(@"Securities\" + id);
            }
        }

        static void Monitor(RegistryKey trader, string name, char slot, int accessType, params string[] securities)
        {
            RegistryKey monitor = trader.CreateSubKey(@"Monitors\" + name);
            monitor.SetValue("PageSize", 20);
            // The slot is stored as the character's code, for example 'F' as 70 and 'C' as 67.
            monitor.SetValue("Slot", (int)slot);
            monitor.SetValue("AccessType", accessType);
            monitor.SetValue("YellowKey", 7);
            foreach (string security in securities)
            {
                string[] parts = security.Split('/');
                RegistryKey key = monitor.CreateSubKey(parts[0]);
                key.SetValue("PageNumber", int.Parse(parts[1]));
                key.SetValue("LineNumber", int.Parse(parts[2]));
                // The short name is the id in upper case, which is how SEC_S1 and SEC_M appear in
                // the session log.
                key.SetValue("ShortName", parts[0].ToUpper());
                key.SetValue("BkAccessType", 8);
            }
        }
    }

    /// <summary>
    /// xUnit builds SeededRegistry once, before the first test of any class in this collection, and
    /// the assembly attribute keeps tests from running in parallel.
    /// </summary>
    [CollectionDefinition("plpkt14")]
    public class Plpkt14Collection : ICollectionFixture<SeededRegistry>
    {
    }

    [Collection("plpkt14")]
    public class Plpkt14Tests : IDisposable
    {
        MainForm _main;
        string _log = Path.Combine(Helpers.TempDir(), "session.log");

        public Plpkt14Tests(SeededRegistry registry)
        {
            // The variable is set before MainForm is created, so every session call made during
            // this test is logged to this test's own file.
            Environment.SetEnvironmentVariable("PRICELINK_LOG", _log);
            _main = new MainForm();
            _main.Show();
            // Pumping lets the form's loading and layout handlers run before a test inspects it.
            Helpers.Pump(0.2);
        }

        public void Dispose()
        {
            _main.Dispose();
        }

        MonitorForm Window(string name)
        {
            // Single throws if no window, or more than one window, has the given monitor name.
            return _main.MdiChildren.Cast<MonitorForm>().Single(f => f.Monitor.Name == name);
        }

        static MonitorTabPage[] Tabs(MonitorForm form)
        {
            return Helpers.Field<TabControl>(form, "_monitorPages").TabPages.Cast<MonitorTabPage>().ToArray();
        }

        static ListView List(Control owner)
        {
            return Helpers.Field<ListView>(owner, "lstSecurities");
        }

        static string[] Rows(MonitorTabPage tab)
        {
            // A row reads as its first two columns, the line number and the id, for example "1
            // sec_a".
            return List(tab).Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + " " + i.SubItems[1].Text).ToArray();
        }

        static List<string> Ids(SecurityCollection securities)
        {
            List<string> ids = new List<string>();
            foreach (plpkt14.DataObjects.Security security in securities)
            {
                ids.Add(security.Id);
            }
            return ids;
        }

        static void Click(Form form, string menuItem)
        {
            // PerformClick runs the handler synchronously, so any modal dialog it opens must
            // already have a Dialogs.Drive running to answer it.
            Helpers.Field<MenuItem>(form, menuItem).PerformClick();
        }

        string[] LogLines()
        {
            return File.Exists(_log) ? File.ReadAllLines(_log) : new string[0];
        }

        /// <summary>
        /// Drops a row on a page as the mouse would: on the given row, or below the rows for -1.
        /// </summary>
        static void Drop(ListViewItem row, MonitorTabPage tab, int onRow)
        {
            ListView list = List(tab);
            ((TabControl)tab.Parent).SelectedTab = tab;
            Helpers.Pump(0.1);
            // On a row the point is 10 pixels right of and 3 pixels below the row's top left,
            // inside that row; for -1 the point is 5 pixels above the list's bottom edge, below
            // the rows.
            Point point = onRow < 0 ? new Point(10, list.ClientSize.Height - 5) : list.Items[onRow].Bounds.Location + new Size(10, 3);
            point = list.PointToScreen(point);
            // DragEventArgs carries screen coordinates, which is why the point was converted;
            // OnDragDrop is called directly, with the row wrapped in a DataObject, in place of a
            // real drag.
            Helpers.Raise(list, "OnDragDrop", new DragEventArgs(new DataObject(row), 0, point.X, point.Y, DragDropEffects.Move, DragDropEffects.Move));
        }

        [Fact]
        public void StartShowsEveryMonitorWithItsPagesAndTheUnassignedSecurities()
        {
            Assert.Equal(MonitorManager.GetAllMonitors().Count, _main.MdiChildren.Length);
            MonitorForm prices = Window("prices");
            // A monitor with no unsent changes has a title ending in a space where "(Not Sent)"
            // would otherwise go.
            Assert.Equal("Monitor: prices/12 ", prices.Text);
            Assert.Equal(new[] { "Page 1", "Page 2" }, Tabs(prices).Select(t => t.Text));
            Assert.Equal(new[] { "1 sec_a", "2 sec_b" }, Rows(Tabs(prices)[0]));
            Assert.Equal(new[] { "1 sec_c" }, Rows(Tabs(prices)[1]));

            ListView unassigned = List(Helpers.Field<SecuritiesControl>(_main, "_securitiesControl"));
            Assert.Equal(new[] { "free1", "free2" }, unassigned.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.IsType<plpkt14.DataObjects.Security>(unassigned.Items[0].Tag);
        }

        [Fact]
        public void RegistryLoadReadsSlotAccessTypeAndTakesPageZeroAsPageOneByMaturity()
        {
            plpkt14.DataObjects.Monitor bonds = Window("bonds").Monitor;

            // The stored code 41 comes back as the string "41", while 8 and 7 come back as ISIN
            // and GOVT, as these assertions expect.
            Assert.Equal("41", bonds.Slot);
            Assert.Equal(AccessType.ISIN, bonds.AccessType);
            Assert.Equal(YellowKey.GOVT, bonds.YellowKey);
            Assert.True(bonds.SortByMaturity);
            // Loading from the registry leaves the monitor clean, so it must not show as unsent.
            Assert.False(bonds.IsDirty);
            Assert.Equal(new[] { "1 sec_m" }, Rows(Tabs(Window("bonds")).Single()));
            Assert.Equal(AccessType.ISIN, ((plpkt14.DataObjects.Security)List(Tabs(Window("bonds"))[0]).Items[0].Tag).AccessType);
        }

        [Fact]
        public void NewMonitorRefusesDuplicateAndInvalidValuesThenOpensItsWindow()
        {
            List<string> messages = new List<string>();
            Action<Form> fill = dialog =>
            {
                Dialogs.Set(dialog, "txtName", "prices");
                Dialogs.Set(dialog, "txtNumber", "12");
                Dialogs.ClickOK(dialog);
            };
            Action<Form> refused = box =>
            {
                messages.Add(Dialogs.MessageText(box));
                Dialogs.Answer(box, DialogResult.OK);
            };
            // The dialog keeps its fields after each refusal: the first try repeats prices:12; the
            // second changes only the name and sets page size 50, outside 1 to 40; the third sets
            // only page size 30, so the new monitor keeps number 12.
            Dialogs.Drive(fill, refused, dialog =>
            {
                Dialogs.Set(dialog, "txtName", "fresh");
                Dialogs.Set(dialog, "txtPageSize", "50");
                Dialogs.ClickOK(dialog);
            }, refused, dialog =>
            {
                Dialogs.Set(dialog, "txtPageSize", "30");
                Dialogs.ClickOK(dialog);
            });

            Click(_main, "mnuFileNew");

            Assert.Equal(2, messages.Count);
            Assert.Equal("A Monitor called prices:12 already exists.", messages[0]);
            Assert.StartsWith("PageSize can only be in the series [1, 40]", messages[1]);
            MonitorForm fresh = Window("fresh");
            // A new monitor is unsent from the start, so its title carries "(Not Sent)".
            Assert.Equal("Monitor: fresh/12 (Not Sent)", fresh.Text);
            Assert.Equal(30, fresh.Monitor.PageSize);
        }

        [Fact]
        public void MonitorMenusAndRowEditsEachMarkTheMonitorNotSent()
        {
            MonitorForm form = Window("edits");
            plpkt14.DataObjects.Monitor monitor = form.Monitor;
            const string NotSent = "Monitor: edits/1 (Not Sent)";

            Dialogs.Drive(dialog =>
            {
                Dialogs.Set(dialog, "txtPageSize", "25");
                Dialogs.ClickOK(dialog);
            });
            Click(form, "mnuMonitorProperties");
            Assert.Equal(25, monitor.PageSize);
            Assert.Equal(NotSent, form.Text);

            // Each SendChanges clears the unsent mark between steps, so every later check sees
            // only the change made by its own step.
            monitor.SendChanges();
            Assert.Equal("Monitor: edits/1", form.Text);
            Click(form, "mnuMonitorInsertPage");
            Assert.Equal(new[] { "Page 1", "Page 2" }, Tabs(form).Select(t => t.Text));
            Assert.Equal(NotSent, form.Text);

            monitor.SendChanges();
            List<string> messages = new List<string>();
            // The first OK is clicked with the id empty and is refused with a message; the second
            // names sec_e3, which takes the next line, 3.
            Dialogs.Drive(Dialogs.ClickOK, box =>
            {
                messages.Add(Dialogs.MessageText(box));
                Dialogs.Answer(box, DialogResult.OK);
            }, dialog =>
            {
                Dialogs.Set(dialog, "txtId", "sec_e3");
                Dialogs.Set(dialog, "txtShortName", "E3");
                Dialogs.ClickOK(dialog);
            });
            Click(form, "mnuMonitorInsertSecurity");
            Assert.Equal(new[] { "Enter a Security Id." }, messages);
            Assert.Equal(new[] { "1 sec_e1", "2 sec_e2", "3 sec_e3" }, Rows(Tabs(form)[0]));
            Assert.Equal(NotSent, form.Text);

            monitor.SendChanges();
            ListView list = List(Tabs(form)[0]);
            list.Items[1].Selected = true;
            Dialogs.Drive(dialog =>
            {
                Dialogs.Set(dialog, "txtComment", "by mouse");
                Dialogs.ClickOK(dialog);
            });
            Helpers.Raise(list, "OnDoubleClick", EventArgs.Empty);
            Assert.Equal("by mouse", list.Items[1].SubItems[3].Text);
            Assert.Equal(NotSent, form.Text);

            monitor.SendChanges();
            Dialogs.Drive(dialog =>
            {
                Dialogs.Set(dialog, "txtBenchmarkDescription", "by key");
                Dialogs.ClickOK(dialog);
            });
            Helpers.Raise(list, "OnKeyDown", new KeyEventArgs(Keys.Return));
            Assert.Equal("by key", ((plpkt14.DataObjects.Security)list.Items[1].Tag).BenchmarkDescription);
            Assert.Equal(NotSent, form.Text);

            monitor.SendChanges();
            Helpers.Raise(list, "OnKeyUp", new KeyEventArgs(Keys.Delete));
            Assert.Equal(new[] { "1 sec_e1", "2 sec_e3" }, Rows(Tabs(form)[0]));
            Assert.Equal(NotSent, form.Text);
        }

        [Fact]
        public void RowsDragWithinAPageToAnotherPageAndFromTheUnassignedPanel()
        {
            MonitorForm form = Window("drags");
            MonitorTabPage[] tabs = Tabs(form);

            // sec_d3 dropped on the first row goes before sec_d1, the lines are renumbered 1 to 3,
            // and the dropped row ends up selected.
            Drop(List(tabs[0]).Items[2], tabs[0], 0);
            Assert.Equal(new[] { "1 sec_d3", "2 sec_d1", "3 sec_d2" }, Rows(tabs[0]));
            Assert.True(List(tabs[0]).Items[0].Selected);

            Drop(List(tabs[0]).Items[1], tabs[1], -1);
            Assert.Equal(new[] { "1 sec_d3", "2 sec_d2" }, Rows(tabs[0]));
            Assert.Equal(new[] { "1 sec_d4", "2 sec_d1" }, Rows(tabs[1]));

            ListView unassigned = List(Helpers.Field<SecuritiesControl>(_main, "_securitiesControl"));
            // free1 dropped on sec_d4 goes before it and leaves the unassigned list; Pages is
            // indexed here by page number, so Pages[2] is the second tab.
            Drop(unassigned.Items[0], tabs[1], 0);
            Assert.Equal(new[] { "1 free1", "2 sec_d4", "3 sec_d1" }, Rows(tabs[1]));
            Assert.Equal(new[] { "free2" }, unassigned.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(new[] { "free1", "sec_d4", "sec_d1" }, Ids(form.Monitor.Pages[2].Securities));
            Assert.Equal("Monitor: drags/2 (Not Sent)", form.Text);

            // With free lines between the rows, a row dropped on another still goes before it.
            MonitorTabPage gaps = Tabs(Window("gaps"))[0];
            Drop(List(gaps).Items[2], gaps, 1);
            Assert.Equal(new[] { "2 sec_g2", "3 sec_g6", "4 sec_g4" }, Rows(gaps));
            Assert.True(List(gaps).Items[1].Selected);
        }

        [Fact]
        public void SendChangesAndSendAllReachTheSessionAndClearTheTitles()
        {
            MonitorForm form = Window("sends");
            ((plpkt14.DataObjects.Security)List(Tabs(form)[0]).Items[0].Tag).Comment = "new";
            Assert.Equal("Monitor: sends/5 (Not Sent)", form.Text);

            // Activating the window makes it the one that mnuFileSend sends.
            form.Activate();
            Click(_main, "mnuFileSend");

            Assert.Equal(new[] { "ClearMonitor sends 5", "SetPageSize sends 5 20", "MonitorBenchmark C sec_s1 23 sends 5 1 1 U 7 SEC_S1 new  8 " }, LogLines());
            Assert.Equal("Monitor: sends/5", form.Text);

            Window("bonds").Monitor.PageSize = 10;
            Click(_main, "mnuFileSendAll");

            Assert.Contains("MonitorBenchmarkSortByMaturity 41 sec_m 8 bonds 3 U 7 SEC_M   8 ", LogLines());
            // Send all clears every monitor once, which together with the earlier single send
            // gives one ClearMonitor more than there are monitors; bonds sorts by maturity, so its
            // line has no page or line number.
            Assert.Equal(1 + MonitorManager.GetAllMonitors().Count, LogLines().Count(l => l.StartsWith("ClearMonitor ")));
            Assert.Equal("Monitor: bonds/3", Window("bonds").Text);

            // A session that fails leaves the changes unsent.
            ((plpkt14.DataObjects.Security)List(Tabs(form)[0]).Items[0].Tag).Comment = "lost?";
            // A directory as the log path makes the session's File.AppendAllText fail, so
            // SendChanges returns false and the comment stays unsent.
            Environment.SetEnvironmentVariable("PRICELINK_LOG", Helpers.TempDir());
            Assert.False(form.Monitor.SendChanges());
            Environment.SetEnvironmentVariable("PRICELINK_LOG", _log);
            Assert.Equal("Monitor: sends/5 (Not Sent)", form.Text);

            // A monitor whose slot was never set sends the default slot.
            plpkt14.DataObjects.Monitor fresh = new plpkt14.DataObjects.Monitor("fresh", 9, 20);
            fresh.Pages.AddNew().Securities.Add(new plpkt14.DataObjects.Security("sec_f1"));
            fresh.SendChanges();
            Assert.StartsWith("MonitorBenchmark F sec_f1 ", LogLines().Last());
        }

        [Fact]
        public void ClearAnsweredYesEmptiesTheMonitor()
        {
            MonitorForm form = Window("clears");
            List<string> messages = new List<string>();
            Dialogs.Drive(box =>
            {
                messages.Add(Dialogs.MessageText(box));
                Dialogs.Answer(box, DialogResult.Yes);
            });

            Click(form, "mnuMonitorClear");

            Assert.Equal(new[] { "Delete all securities from this monitor?" }, messages);
            // Answering Yes empties the first page, and only ClearMonitor reaches the session log,
            // with no page size or security lines.
            Assert.Empty(Rows(Tabs(form)[0]));
            Assert.Empty(Ids(form.Monitor.Pages[1].Securities));
            Assert.Equal(new[] { "ClearMonitor clears 6" }, LogLines());
        }

        [Fact]
        public void ClosingAsksFirst()
        {
            MonitorForm form = Window("closes");
            // Flipping SortByMaturity marks the monitor unsent, so closing it asks "Discard
            // changes?"; No keeps the window open and Yes disposes of it.
            form.Monitor.SortByMaturity = !form.Monitor.SortByMaturity;
            List<string> messages = new List<string>();
            Action<Form> no = box =>
            {
                messages.Add(Dialogs.MessageText(box));
                Dialogs.Answer(box, DialogResult.No);
            };

            Dialogs.Drive(no);
            form.Close();
            Assert.False(form.IsDisposed);
            Dialogs.Drive(box => Dialogs.Answer(box, DialogResult.Yes));
            form.Close();
            Assert.True(form.IsDisposed);

            // With nothing left unsent, exit asks only "Exit Monitor Layout?"; Cancel keeps the
            // main form and OK closes it, and only the steps that record text add to messages.
            MonitorManager.SendAllChanges();
            Dialogs.Drive(box =>
            {
                messages.Add(Dialogs.MessageText(box));
                Dialogs.Answer(box, DialogResult.Cancel);
            });
            Click(_main, "mnuFileExit");
            Assert.False(_main.IsDisposed);

            Dialogs.Drive(box => Dialogs.Answer(box, DialogResult.OK));
            Click(_main, "mnuFileExit");
            Assert.True(_main.IsDisposed);
            Assert.Equal(new[] { "Discard changes?", "Exit Monitor Layout?" }, messages);
        }

        [Fact]
        public void PageKeepsItsSecuritiesInDistinctLinesOnInsert()
        {
            plpkt14.DataObjects.Monitor monitor = new plpkt14.DataObjects.Monitor("order", 1, 20);
            MonitorPage page = monitor.Pages.AddNew();
            string[] added = { "a/0", "b/0", "c/1", "d/5", "e/3" };
            foreach (string entry in added)
            {
                plpkt14.DataObjects.Security security = new plpkt14.DataObjects.Security(entry.Split('/')[0]);
                security.MonitorLineNumber = int.Parse(entry.Split('/')[1]);
                page.Securities.Add(security);
            }

            Func<List<string>> lines = () =>
            {
                List<string> found = new List<string>();
                foreach (plpkt14.DataObjects.Security security in page.Securities)
                {
                    found.Add(security.Id + security.MonitorLineNumber + ":" + security.MonitorPage.Number);
                }
                return found;
            };
            Assert.Equal(new[] { "c1:1", "a2:1", "e3:1", "b4:1", "d6:1" }, lines());

            page.Securities.Remove("a");
            Assert.Equal(new[] { "c1:1", "e2:1", "b3:1", "d5:1" }, lines());

            monitor.ClearDirty();
            System.Collections.IEnumerator first = page.Securities.GetEnumerator();
            first.MoveNext();
            ((plpkt14.DataObjects.Security)first.Current).ShortName = "changed";
            Assert.True(monitor.IsDirty);
        }
    }
}
