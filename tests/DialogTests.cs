/*
 * Checks the About and Login dialogs and the user-guide button through FRMACT. The handlers given
 * to Ui.Answer read or fill each dialog and then close it, and their results are asserted once the
 * button press returns. Login at factory level shows the level-1 controls, and pressing the unlock
 * button again locks them without a dialog. A wrong, empty or cancelled login leaves LevelAccess
 * at 0.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WindowsApplication1;
using Xunit;

namespace EvaluationPlatform.Tests
{
    public class DialogTests
    {
        [Fact]
        public void AboutShowsRevisionAndProductName()
        {
            Ui.Run(() =>
            {
                FRMACT f = Ui.Start();
                string revision = null, unlock = null;
                bool guideShown = false;
                var captions = Ui.Answer(a =>
                {
                    revision = ((Frmabout)a).Lbname.Text;
                    unlock = ((Frmabout)a).btnUnlock.Text;
                    // The guide button counts as shown only when its bounds lie inside the About
                    // form's client area.
                    guideShown = a.ClientRectangle.Contains(((Frmabout)a).btnUserGuide.Bounds);
                    a.Close();
                });
                f.btabout.PerformClick();
                Assert.Equal(new[] { "DEMO-CHIP 6R" }, captions);
                Assert.Equal(f.Revision, revision);
                Assert.Equal(f.BasicString, unlock);
                Assert.True(guideShown);
            });
        }

        [Fact]
        public void LoginShowsFactoryControlsAndLockHidesThem()
        {
            Ui.Run(() =>
            {
                FRMACT f = Ui.Start();
                var seen = new List<object>();
                List<string> login = null;
                Ui.Answer(a =>
                {
                    var about = (Frmabout)a;
                    // This handler is for the Login dialog that the About form's unlock button
                    // opens, so it sits inside the About handler.
                    login = Ui.Answer(l =>
                    {
                        // Typed as a user would, from the program's own password field.
                        ((FrmLogin)l).txtPassword.Text = f.password1;
                        Ui.Click(l, "OK");
                    });
                    about.btnUnlock.PerformClick();
                    seen.AddRange(new object[] { f.LevelAccess, f.checkbo[1].check.Visible, f.ListLabel[1].lab.Visible, about.btnUnlock.Text });
                    // At factory level the same button locks, with no dialog.
                    about.btnUnlock.PerformClick();
                    seen.AddRange(new object[] { f.LevelAccess, f.checkbo[1].check.Visible, f.ListLabel[1].lab.Visible, about.btnUnlock.Text });
                    a.Close();
                });
                f.btabout.PerformClick();
                Assert.Equal(new[] { "Login" }, login);
                // Login gives level 1, the factory check box and label, and the FactoryString
                // caption; locking brings back 0, hides both and restores BasicString.
                Assert.Equal(new object[] { (byte)1, true, true, f.FactoryString, (byte)0, false, false, f.BasicString }, seen);
            });
        }

        [Fact]
        public void WrongEmptyOrCancelledLoginChangesNothing()
        {
            Ui.Run(() =>
            {
                FRMACT f = Ui.Start();
                // The right password with "1" appended, and an empty one, must each bring a
                // message captioned with the form's text.
                foreach (string typed in new[] { f.password1 + "1", "" })
                {
                    List<string> message = null;
                    Ui.Answer(l =>
                    {
                        ((FrmLogin)l).txtPassword.Text = typed;
                        message = Ui.Answer(m => Ui.Click(m, "OK"));
                        Ui.Click(l, "OK");
                    });
                    f.Button_Login();
                    Assert.Equal(new[] { f.Text }, message);
                    Assert.Equal(0, f.LevelAccess);
                    Assert.False(f.checkbo[1].check.Visible);
                }
                // Cancel ignores even the right password.
                var captions = Ui.Answer(l =>
                {
                    ((FrmLogin)l).txtPassword.Text = f.password1;
                    Ui.Click(l, "Cancel");
                });
                f.Button_Login();
                Assert.Equal(new[] { "Login" }, captions);
                Assert.Equal(0, f.LevelAccess);
                Assert.False(f.ListLabel[1].lab.Visible);
            });
        }

        [Fact]
        public void MissingUserGuideTellsTheUser()
        {
            // The project file ships the guide beside the program, here copied with it.
            Assert.True(File.Exists(Path.Combine(AppContext.BaseDirectory, "UserGuide.html")));
            Ui.Run(() =>
            {
                FRMACT f = Ui.Start();
                // The program's own switch points startupPath() at a folder this machine lacks.
                globalfunction.test = true;
                try
                {
                    var captions = Ui.Answer(m => Ui.Click(m, "OK"));
                    f.Bthelp.PerformClick();
                    Assert.Equal(new[] { f.Text }, captions);
                }
                finally
                {
                    globalfunction.test = false;
                }
            });
        }
    }
}
