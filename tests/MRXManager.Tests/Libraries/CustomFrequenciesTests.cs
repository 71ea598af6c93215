using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CustomFrequenciesControl;
using Xunit;

namespace MRXManager.Tests.Libraries
{
    /// <summary>
    /// CustomFrequenciesControl: the custom-frequency boxes' ranges and the warnings shown while a value is edited.
    /// </summary>
    [Collection("WinForms")]
    public class CustomFrequenciesTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new test class instance for every test, so each test gets its own
        /// control, and Dispose releases it.
        /// </summary>
        private readonly CustomFrequencies control = new CustomFrequencies(false);

        public void Dispose()
        {
            // isdeviceConnected is static and shared by every control, so a test that clears it
            // must not leave it cleared for the next test.
            CustomFrequencies.isdeviceConnected = true;
            this.control.Dispose();
        }

        [Fact]
        public void EnteringAWarnableRangeWarnsOncePerEntryAndPerBox()
        {
            var changes = 0;
            // Counts every FrequencyDataChanged raise. The total is checked against the number of
            // edits below.
            this.control.FrequencyDataChanged += (sender, e) => changes++;
            // Warnings and change reports only happen while no device is connected (see the end of
            // this test).
            CustomFrequencies.isdeviceConnected = false;

            // The answerer must be running before the first edit, because a warning blocks
            // SetFrequency until the box is closed.
            using (var messageBoxes = new MessageBoxAnswerer("OK"))
            {
                // 690 lies outside every warned range, so no box comes up.
                this.control.SetFrequency(0, 690);
                Assert.Equal(0, messageBoxes.Shown.Count);

                this.control.SetFrequency(0, 695);
                Assert.Equal(1, messageBoxes.Shown.Count);

                // Still inside 692..704: no second warning.
                this.control.SetFrequency(0, 700);
                // 710 leaves 692..704 without a warning. This is what makes the next 695 a fresh
                // entry.
                this.control.SetFrequency(0, 710);
                Assert.Equal(1, messageBoxes.Shown.Count);

                // Left and entered again: warned again.
                this.control.SetFrequency(0, 695);
                Assert.Equal(2, messageBoxes.Shown.Count);

                // Another box keeps its own record.
                this.control.SetFrequency(1, 700);
                Assert.Equal(3, messageBoxes.Shown.Count);

                // 990 also warns, so 692..704 is not the only warned range.
                this.control.SetFrequency(0, 990);
                Assert.Equal(4, messageBoxes.Shown.Count);
                // Every warning so far has had a single OK button.
                Assert.All(messageBoxes.Shown, buttons => Assert.Equal("OK", buttons));
                // Seven edits were made while disconnected (690, 695, 700, 710, 695, 700, 990),
                // and each one reported a change whether it warned or not.
                Assert.Equal(7, changes);

                // With a device connected, edits neither warn nor report a change.
                CustomFrequencies.isdeviceConnected = true;
                // Box 2 has never warned, so this 695 would be a fresh entry if the device were
                // not connected.
                this.control.SetFrequency(2, 695);
                Assert.Equal(4, messageBoxes.Shown.Count);
                Assert.Equal(7, changes);
            }
        }

        [Fact]
        public void CdNarrowsALineBoxTo220To679AndIsRefusedInSondeMode()
        {
            Assert.True(this.control.SetFrequency(0, 900));

            // Enabling CD clamps the existing 900 down to 679, the top of the narrowed range.
            this.control.EnableCd(0, true);
            Assert.True(this.control.IsCheckedCd(0));
            Assert.Equal(679u, this.control.GetFrequency(0));

            // Below 220 is refused, and the box keeps its previous value.
            Assert.False(this.control.SetFrequency(0, 100));
            Assert.Equal(679u, this.control.GetFrequency(0));

            // 0 stands for the box's current minimum.
            Assert.True(this.control.SetFrequency(0, 0));
            Assert.Equal(220u, this.control.GetFrequency(0));

            this.control.EnableCd(0, false);
            // With CD off, 50 is accepted again, so the narrowed lower bound is gone.
            Assert.True(this.control.SetFrequency(0, 50));

            // Only the low 29 bits count.
            Assert.True(this.control.SetFrequency(0, 0x20000000u | 500u));
            Assert.Equal(500u, this.control.GetFrequency(0));

            // Row 1 becomes sonde before CD is asked for, so the EnableCd call below has no
            // effect.
            this.control.SetLineOrSonde(1, CustomFrequencies.LineOrSonde.Sonde);
            this.control.EnableCd(1, true);
            Assert.False(this.control.IsCheckedCd(1));
            Assert.True(this.control.SetFrequency(1, 900));

            // A CD row switched to sonde loses CD and its narrowed range.
            this.control.EnableCd(2, true);
            this.control.SetLineOrSonde(2, CustomFrequencies.LineOrSonde.Sonde);
            Assert.False(this.control.IsCheckedCd(2));
            Assert.True(this.control.SetFrequency(2, 900));
        }

        [Fact]
        public void AnsweringNoTo440HzPutsTheBoxBackToItsMinimum()
        {
            // The 440 prompt only appears while no device is connected.
            CustomFrequencies.isdeviceConnected = false;

            using (var messageBoxes = new MessageBoxAnswerer("No"))
            {
                this.control.SetFrequency(3, 440);

                // Exactly one box appears, and it offers Yes and No in that order.
                Assert.Equal(new[] { "Yes,No" }, messageBoxes.Shown);
                // 50 is this box's minimum outside CD.
                Assert.Equal(50u, this.control.GetFrequency(3));
            }

            using (var messageBoxes = new MessageBoxAnswerer("Yes"))
            {
                this.control.SetFrequency(3, 440);

                Assert.Equal(new[] { "Yes,No" }, messageBoxes.Shown);
                Assert.Equal(440u, this.control.GetFrequency(3));
            }
        }

        /// <summary>
        /// Answers every message box that comes up with the button captioned
        /// <paramref name="answer"/> (or closes it when it has none) and records each box's
        /// buttons, such as "OK" or "Yes,No".
        /// </summary>
        private sealed class MessageBoxAnswerer : IDisposable
        {
            /// <summary>
            /// A Windows Forms timer ticks on the UI thread's message loop. It keeps firing while a
            /// modal box runs its own loop, which is how a blocked SetFrequency gets answered.
            /// </summary>
            private readonly Timer timer = new Timer { Interval = 50 };

            public List<string> Shown { get; } = new List<string>();

            public MessageBoxAnswerer(string answer)
            {
                this.timer.Tick += (sender, e) =>
                {
                    // The ToArray snapshot is needed because clicking or closing a box removes it
                    // from OpenForms during the loop. Only forms whose type name is exactly
                    // MessageBoxForm are handled.
                    foreach (Form messageBox in Application.OpenForms.Cast<Form>().Where(form => form.GetType().Name == "MessageBoxForm").ToArray())
                    {
                        // Sorting by Left records the buttons left to right, for example "Yes,No".
                        Button[] buttons = messageBox.Controls.OfType<Button>().OrderBy(button => button.Left).ToArray();
                        // "&" only marks the access key, so "&Yes" is recorded and matched as
                        // "Yes".
                        this.Shown.Add(string.Join(",", buttons.Select(button => button.Text.Replace("&", ""))));

                        Button answerButton = buttons.FirstOrDefault(button => button.Text.Replace("&", "") == answer);

                        if (answerButton != null)
                        {
                            answerButton.PerformClick();
                        }
                        else
                        {
                            // The box is closed when no caption matches, so it can never stay open
                            // and hang the test.
                            messageBox.Close();
                        }
                    }
                };

                this.timer.Start();
            }

            public void Dispose()
            {
                // The timer is stopped before it is disposed so no tick runs against a disposed
                // answerer.
                this.timer.Stop();
                this.timer.Dispose();
            }
        }
    }
}
