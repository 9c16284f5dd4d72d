/*
 * Drives the real irisFrm window end to end, checking both its control states and the commands the
 * serial unit writes to a log file. One background STA thread takes actions from a queue, and
 * OnUiThread and WithForm post test bodies to it and block until they finish. A WinForms timer on
 * that thread closes every message box as it opens and stores its caption and text in shared
 * static state, which MessageFrom reads. Until pumps messages so the form's async handlers can
 * progress, and UnitHears compares the unit log before and after an action. Tests run one at a
 * time because they share one port, one log and that static message record.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Iris.Tests
{
    // The jobs of the Iris window, through the real irisFrm. start.sh runs them (see README): it
    // puts the unit stand-in on the port IRIS_PORT and its log of commands at IRIS_UNIT_LOG.
    public class IrisFrmTests
    {
        /// <summary>
        /// Both are read once when the class loads, and the tests assume the environment sets them.
        /// </summary>
        static readonly string Port = Environment.GetEnvironmentVariable("IRIS_PORT");
        static readonly string UnitLog = Environment.GetEnvironmentVariable("IRIS_UNIT_LOG");

        [Fact]
        public async Task StartOpensTheWindowWithThePortsListedAndDisconnected()
        {
            // The task completes only when the entry point returns, and until then the UI thread's
            // queue takes no other work.
            var main = OnUiThread(() => typeof(irisFrm).Assembly.EntryPoint.Invoke(null, null));
            irisFrm form = null;
            // Waits for the form's Load, which sets the connection image.
            SpinWait.SpinUntil(() => (form = Application.OpenForms.OfType<irisFrm>().FirstOrDefault()) != null && form.IsHandleCreated
                && (bool)form.Invoke(new Func<bool>(() => Find<PictureBox>(form, "connectionPic").Image != null)), 5000);
            // SpinUntil gives up after 5000 ms without throwing, so this assert is what fails if
            // the form never loads.
            Assert.NotNull(form);
            // Invoke runs the checks on the form's own thread and carries an assertion failure
            // back out, and the finally still closes the form so the entry point can return.
            form.Invoke(new Action(() =>
            {
                try
                {
                    Assert.Contains(Port, Find<ComboBox>(form, "comCbo").Items.Cast<string>());
                    Assert.True(Shows(form, Properties.Resources.disconnectPng));
                    Assert.False(Find<GroupBox>(form, "systemControlGrp").Enabled);
                }
                finally
                {
                    form.Close();
                }
            }));
            // WhenAny yields whichever task ends first, so if the entry point has not returned
            // within five seconds the delay task wins and Assert.Same fails.
            Assert.Same(main, await Task.WhenAny(main, Task.Delay(5000)));
        }

        [Fact]
        public void ReloadPortsListsAPortThatAppearedAfterStart() => WithForm(form =>
        {
            string added = "/dev/ttyUSB-reload-test";
            // The delete clears a file left by an earlier run and is a no-op when the file is
            // absent.
            File.Delete(added);
            Assert.DoesNotContain(added, Find<ComboBox>(form, "comCbo").Items.Cast<string>());
            // Copying /dev/null creates an empty regular file at that path, which the reload must
            // then list.
            File.Copy("/dev/null", added);
            try
            {
                Find<Button>(form, "reloadPortsBtn").PerformClick();
                Assert.Contains(added, Find<ComboBox>(form, "comCbo").Items.Cast<string>());
            }
            finally
            {
                File.Delete(added);
            }
        });

        [Fact]
        public void ClickOnTheLogoShowsTheInfoBox() => WithForm(form =>
        {
            var logo = Find<PictureBox>(form, "crestLogoPic");
            // OnClick is protected and PictureBox has no PerformClick, so reflection raises the
            // Click event.
            var onClick = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
            var box = MessageFrom(() => onClick.Invoke(logo, new object[] { EventArgs.Empty }));
            Assert.Equal("Info", box.Caption);
            Assert.Contains("Iris", box.Text);
            Assert.Contains("Version 1.00.350", box.Text);
            Assert.Contains("©", box.Text);
        });

        [Fact]
        public void ConnectSendsTheVersionQueryAndPutsTheUnitInAKnownState() => WithForm(form =>
        {
            // A second click while the button reads Wait... changes nothing.
            Assert.Equal(new[] { "v", "D0", "N0", "C1", "B1" }, UnitHears(5, () => Connect(form, clickTwice: true)));
            Assert.True(SerialPortOf(form).IsOpen);
            Assert.Equal("Disconnect", Find<Button>(form, "connectBtn").Text);
            Assert.True(Shows(form, Properties.Resources.connectPng));
            Assert.False(Find<ComboBox>(form, "comCbo").Enabled);
            Assert.False(Find<ComboBox>(form, "systemCbo").Enabled);
            Assert.False(Find<Button>(form, "reloadPortsBtn").Enabled);
            Assert.True(Find<GroupBox>(form, "systemControlGrp").Enabled);
        });

        [Fact]
        public void ConnectIsRefusedWithoutPortOrSystemAndWhenThePortCannotBeOpened() => WithForm(form =>
        {
            var comCbo = Find<ComboBox>(form, "comCbo");
            var systemCbo = Find<ComboBox>(form, "systemCbo");
            var connectBtn = Find<Button>(form, "connectBtn");
            // The log length before the attempts lets the last assert prove that no refused
            // attempt reached the unit.
            int heard = File.ReadAllLines(UnitLog).Length;

            var box = MessageFrom(connectBtn.PerformClick);
            Assert.Equal(("Select COM Port", "Select a COM port, please"), (box.Caption, box.Text));

            comCbo.SelectedItem = Port;
            box = MessageFrom(connectBtn.PerformClick);
            Assert.Equal(("Select System", "Select a system, please"), (box.Caption, box.Text));

            // Items.Add returns the new item's index, so the path that cannot be opened becomes
            // the selection.
            comCbo.SelectedIndex = comCbo.Items.Add("/dev/ttyUSB-missing");
            systemCbo.SelectedIndex = 0;
            box = MessageFrom(connectBtn.PerformClick);
            Assert.Equal(("Connection Error", "Error during the connection"), (box.Caption, box.Text));

            // A port that opens but where nothing answers the version query.
            comCbo.SelectedIndex = comCbo.Items.Add("/dev/ptmx");
            // The refusal arrives only after the handler stops waiting for an answer, so Until
            // pumps messages until the button reads Connect again, and the timer closes the box
            // during that pump.
            box = MessageFrom(() =>
            {
                connectBtn.PerformClick();
                Until(() => connectBtn.Text == "Connect");
            });
            Assert.Equal(("Connection Error", "Error during the connection"), (box.Caption, box.Text));
            Assert.False(SerialPortOf(form).IsOpen);

            Assert.Equal("Connect", connectBtn.Text);
            Assert.False(Find<GroupBox>(form, "systemControlGrp").Enabled);
            Assert.True(Shows(form, Properties.Resources.disconnectPng));
            Assert.Equal(heard, File.ReadAllLines(UnitLog).Length);
        });

        [Fact]
        public void DisconnectClosesThePortAndResetsTheForm() => WithForm(form =>
        {
            Connect(form);
            var extractionModeChk = Find<CheckBox>(form, "extractionModeChk");
            // Checking it before disconnecting lets the final assert show that disconnect clears
            // it.
            extractionModeChk.Checked = true;

            // While the button reads Disconnect, the same click disconnects.
            Find<Button>(form, "connectBtn").PerformClick();

            Assert.False(SerialPortOf(form).IsOpen);
            Assert.Equal("Connect", Find<Button>(form, "connectBtn").Text);
            Assert.True(Find<ComboBox>(form, "comCbo").Enabled);
            Assert.True(Find<ComboBox>(form, "systemCbo").Enabled);
            Assert.True(Find<Button>(form, "reloadPortsBtn").Enabled);
            Assert.True(Shows(form, Properties.Resources.disconnectPng));
            Assert.False(Find<GroupBox>(form, "systemControlGrp").Enabled);
            Assert.False(extractionModeChk.Checked);
        });

        [Fact]
        public void SpinningPositionSendsItsPattern() => WithForm(form =>
        {
            Connect(form);
            var spinningPositionCbo = Find<ComboBox>(form, "spinningPositionCbo");
            Assert.Equal(new[] { "D2" }, UnitHears(1, () => spinningPositionCbo.SelectedItem = "Pattern #2"));
        });

        [Fact]
        public void DiskButtonTurnsTheMotorOnThenOff() => WithForm(form =>
        {
            Connect(form);
            var diskBtn = Find<Button>(form, "diskBtn");
            Assert.Equal(new[] { "N1" }, UnitHears(1, diskBtn.PerformClick));
            Assert.Equal("Turn Disk OFF", diskBtn.Text);
            Assert.Equal(new[] { "N0" }, UnitHears(1, diskBtn.PerformClick));
            Assert.Equal("Turn Disk ON", diskBtn.Text);
        });

        [Fact]
        public void DichroicAndEmissionSendTheirPositionsWithMInExtractionMode() => WithForm(form =>
        {
            Connect(form);
            var dichroicCbo = Find<ComboBox>(form, "dichroicCbo");
            var emissionCbo = Find<ComboBox>(form, "emissionCbo");
            Assert.Equal(new[] { "C3", "B8" }, UnitHears(2, () =>
            {
                // The sent number is the index plus one, so index 2 gives C3 and index 7 gives B8,
                // and in extraction mode an m follows, so 4 gives C5m.
                dichroicCbo.SelectedIndex = 2;
                emissionCbo.SelectedIndex = 7;
            }));
            Find<CheckBox>(form, "extractionModeChk").Checked = true;
            Assert.Equal(new[] { "C5m", "B2m" }, UnitHears(2, () =>
            {
                dichroicCbo.SelectedIndex = 4;
                emissionCbo.SelectedIndex = 1;
            }));
        });

        // The window's thread: Mono's WinForms posts the rest of an async handler to the thread
        // that first used it, so every form of these tests lives on this one thread.
        static readonly BlockingCollection<Action> UiWork = StartUiThread();

        static BlockingCollection<Action> StartUiThread()
        {
            var work = new BlockingCollection<Action>();
            var thread = new Thread(() =>
            {
                // This context makes awaits in the form's handlers resume on this thread.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                // The timer ticks only while this thread pumps messages: inside a modal box's
                // loop, in Until's DoEvents, or in a running message loop.
                var messageBoxCloser = new System.Windows.Forms.Timer { Interval = 50 };
                messageBoxCloser.Tick += (sender, e) => CloseMessageBoxes();
                messageBoxCloser.Start();
                // Actions run strictly in order, and the loop blocks while the queue is empty.
                foreach (var act in work.GetConsumingEnumerable())
                    act();
            }) { IsBackground = true };
            // The apartment must be set before Start, because SetApartmentState throws on a
            // running thread.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return work;
        }

        static Task OnUiThread(Action body)
        {
            var ran = new TaskCompletionSource<bool>();
            UiWork.Add(() =>
            {
                try
                {
                    body();
                    ran.SetResult(true);
                }
                catch (Exception e)
                {
                    // Assertion failures travel this way too, so the waiting test sees them.
                    ran.SetException(e);
                }
            });
            return ran.Task;
        }

        // Runs body on the window's thread with a shown irisFrm, and closes the form's port
        // afterwards, so that the next test can open it.
        static void WithForm(Action<irisFrm> body) => OnUiThread(() =>
        {
            // The using disposes the form after the body, and the finally closes its port even
            // when the body fails.
            using (var form = new irisFrm())
            {
                try
                {
                    form.Show();
                    body(form);
                }
                finally
                {
                    SerialPortOf(form).Close();
                }
            }
        }).GetAwaiter().GetResult();

        /// <summary>
        /// Single throws unless exactly one control anywhere in the tree has that name.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// serialPort is private, so the field is read by reflection.
        /// </summary>
        static SerialPort SerialPortOf(irisFrm form) =>
            (SerialPort)typeof(irisFrm).GetField("serialPort", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        /// <summary>
        /// The check rests on the colour of the top-left pixel alone.
        /// </summary>
        static bool Shows(Form form, Bitmap expected) =>
            ((Bitmap)Find<PictureBox>(form, "connectionPic").Image).GetPixel(0, 0) == expected.GetPixel(0, 0);

        // Picks the stand-in's port and the system, clicks Connect and waits for the connection.
        static void Connect(Form form, bool clickTwice = false)
        {
            Find<ComboBox>(form, "comCbo").SelectedItem = Port;
            Find<ComboBox>(form, "systemCbo").SelectedIndex = 0;
            var connectBtn = Find<Button>(form, "connectBtn");
            connectBtn.PerformClick();
            if (clickTwice)
                connectBtn.PerformClick();
            // Until returns silently after five seconds, so this assert reports a connection that
            // never completed.
            Until(() => connectBtn.Text == "Disconnect");
            Assert.Equal("Disconnect", connectBtn.Text);
        }

        // The commands that the unit stand-in logs while act runs, waiting for count of them.
        static string[] UnitHears(int count, Action act)
        {
            // Counting lines first makes only the lines added by act count.
            int before = File.ReadAllLines(UnitLog).Length;
            act();
            Until(() => File.ReadAllLines(UnitLog).Length >= before + count);
            // All new lines come back, even beyond count, so exact comparisons also catch extra
            // commands, and each line keeps only its first space-separated word, e.g. "N1 rest"
            // gives "N1".
            return File.ReadAllLines(UnitLog).Skip(before).Select(line => line.Split(' ')[0]).ToArray();
        }

        // The caption and text of the last message box shown: the window's thread closes each
        // box as it opens. Mono's message box keeps its text in the field msgbox_text.
        static (string Caption, string Text) lastMessage;

        static void CloseMessageBoxes()
        {
            // ToList copies the matches first, because closing a form changes OpenForms during the
            // loop.
            foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                // If several boxes are open, the last one handled wins.
                lastMessage = (box.Text, (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                box.Close();
            }
        }

        static (string Caption, string Text) MessageFrom(Action act)
        {
            // Resetting first means a call that shows no box returns (null, null) rather than an
            // earlier message.
            lastMessage = (null, null);
            act();
            return lastMessage;
        }

        // Lets the window's thread handle its messages until done holds, for five seconds at most.
        static void Until(Func<bool> done)
        {
            // DoEvents is needed because the test itself holds the UI thread, so pending handlers
            // and continuations run only when it pumps.
            var end = DateTime.Now.AddSeconds(5);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
