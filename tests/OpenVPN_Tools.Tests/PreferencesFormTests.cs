using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OpenVPN_Tools.Tests
{
    // Runs the real dialog on the display and its real registry key, which each test clears first.
    public class PreferencesFormTests : IDisposable
    {
        const string KeyPath = @"SOFTWARE\OpenVPN Tools";
        PreferencesForm form;

        public PreferencesFormTests()
        {
            Registry.CurrentUser.DeleteSubKeyTree(KeyPath, false);
            GlobalVariables.pendingPreferences = false;
        }

        public void Dispose()
        {
            form.Dispose();
        }

        void Open()
        {
            form = new PreferencesForm();
            form.Show();
        }

        T Find<T>(string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        // Answers each message box that comes up while action runs; returns their captions.
        static List<string> Answer(DialogResult answer, Action action)
        {
            var captions = new List<string>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => !(f is PreferencesForm) && f.DialogResult == DialogResult.None).ToList())
                    {
                        captions.Add(box.Text);
                        box.DialogResult = answer;
                    }
                };
                timer.Start();
                action();
            }
            return captions;
        }

        void ChangeValues()
        {
            Find<NumericUpDown>("idleTimeoutValue").Value = 20;
            Find<RadioButton>("colourSchemeDarkRadio").Checked = true;
        }

        [Fact]
        public void OpeningShowsTheStoredValuesOrTheDefaults()
        {
            Open();
            Assert.Equal(10, Find<NumericUpDown>("idleTimeoutValue").Value);
            Assert.True(Find<RadioButton>("colourSchemeLightRadio").Checked);
            form.Dispose();

            using (var key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                key.SetValue("SSH Idle Timeout", 15, RegistryValueKind.DWord);
                key.SetValue("Colour Scheme", "Dark");
            }
            Open();
            Assert.Equal(15, Find<NumericUpDown>("idleTimeoutValue").Value);
            Assert.True(Find<RadioButton>("colourSchemeDarkRadio").Checked);
        }

        [Fact]
        public void SaveWritesTheChangedValuesAndFlagsARestart()
        {
            Open();
            ChangeValues();

            Assert.Equal(new[] { "Saved" }, Answer(DialogResult.OK, Find<Button>("preferencesSaveButton").PerformClick));
            Assert.True(GlobalVariables.pendingPreferences);
            using (var key = Registry.CurrentUser.OpenSubKey(KeyPath))
            {
                Assert.Equal(20, key.GetValue("SSH Idle Timeout"));
                Assert.Equal("Dark", key.GetValue("Colour Scheme"));
            }
        }

        [Fact]
        public void WithNothingChangedSaveWritesNothingAndDiscardAndCloseDoNotAsk()
        {
            Open();

            Assert.Equal(new[] { "Nothing To Save" }, Answer(DialogResult.OK, Find<Button>("preferencesSaveButton").PerformClick));
            Assert.False(GlobalVariables.pendingPreferences);
            using (var key = Registry.CurrentUser.OpenSubKey(KeyPath))
            {
                Assert.Empty(key.GetValueNames());
            }
            Assert.Empty(Answer(DialogResult.No, Find<Button>("preferencesDiscardButton").PerformClick));
            Assert.Empty(Answer(DialogResult.No, form.Close));
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void DiscardAnsweredYesShowsTheStoredValuesAgain()
        {
            Open();
            ChangeValues();

            Assert.Equal(new[] { "Discard Changes" }, Answer(DialogResult.Yes, Find<Button>("preferencesDiscardButton").PerformClick));
            Assert.Equal(10, Find<NumericUpDown>("idleTimeoutValue").Value);
            Assert.True(Find<RadioButton>("colourSchemeLightRadio").Checked);
        }

        [Fact]
        public void ClosingWithUnsavedChangesAsksFirst()
        {
            Open();
            ChangeValues();

            Assert.Equal(new[] { "Unsaved Changes" }, Answer(DialogResult.No, form.Close));
            Assert.False(form.IsDisposed);
            Assert.Equal(20, Find<NumericUpDown>("idleTimeoutValue").Value);

            Assert.Equal(new[] { "Unsaved Changes" }, Answer(DialogResult.Yes, form.Close));
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void EachHelpButtonShowsItsOwnMessage()
        {
            Open();
            Assert.Equal(new[] { "SSH Idle Timeout" }, Answer(DialogResult.OK, Find<Button>("idleTimeoutHelpButton").PerformClick));
            Assert.Equal(new[] { "Colour Scheme" }, Answer(DialogResult.OK, Find<Button>("colourSchemeHelpButton").PerformClick));
        }
    }
}
