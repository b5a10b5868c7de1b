/*
 * Calls the My Number screens' own methods directly: the employee edit's ValidFormat on set field
 * values, and the delete screen's reply handler fed a real reply from a storage server started for
 * the test. Texts are compared after Module1.GetMessage, or after closing the message box that
 * shows them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bratadex;
using Bratadex.Http.Thread;
using Bratadex.Http.VELRINIX;
using VELRINIX;
using Xunit;
using Module1 = VELRINIX.Module1;

/// <summary>
/// The checks the My Number screens rest on, through the screens' own code: the number check of
/// the employee edit and the message a screen shows for a failed server reply.
/// </summary>
public class SharedDeclarationsTests
{
    [Fact]
    public void EmployeeEdit_RefusesANumberWithAWrongCheckDigit()
    {
        using (FBSPROP0070_SelfInfo info = new FBSPROP0070_SelfInfo())
        {
            StorageSession.Field<TextBox>(info, "txtLastNameKana").Text = "ヤマダ";
            StorageSession.Field<TextBox>(info, "txtFirstNameKana").Text = "タロウ";
            List<string> lstParam = new List<string>();
            // The two numbers differ only in the final check digit: the one ending in 7 is
            // refused, and the one ending in 8 passes.
            info.NewMyNumber = "123456789017";
            VELRINIXMessageCode code = info.ValidFormat(ref lstParam);
            // GetMessage builds the text from the returned code and the parameters ValidFormat put
            // in lstParam.
            Assert.Equal("個人番号が正しくありません。番号を確認してください。", Module1.GetMessage(code, lstParam));
            info.NewMyNumber = "123456789018";
            Assert.Equal(VELRINIXMessageCode.VELRINIX_NO_ERROR, info.ValidFormat(ref lstParam));
        }
    }

    [Fact]
    public void EmployeeGoneBeforeTheDeleteScreenReadsIt_ShowsThatTheTargetIsGone()
    {
        string strFolder = Path.Combine(Path.GetTempPath(), "shared-test-" + Guid.NewGuid().ToString("N"));
        StorageService.Server server = StorageSession.StartServer(strFolder, "SharedDeclarationsTests");
        try
        {
            CInterfaceImageAuthLogin login = new CInterfaceImageAuthLogin { LoginId = "mynumber", Password = "mynumber-pass" };
            login.SyncRequest();
            CInterfaceMyNumberGetEmployee get = new CInterfaceMyNumberGetEmployee { SessionId = login.SessionId, EmployeeId = "E-gone" };
            List<string> lstShown = new List<string>();
            // The handler shows its message in a modal box, and this timer ticks inside that loop,
            // reading each box's msgbox_text and closing it so the handler returns.
            Timer closer = new Timer { Interval = 50 };
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    lstShown.Add(StorageSession.Field<string>(f, "msgbox_text"));
                    f.Close();
                }
            };
            using (FBSPROP0080 screen = new FBSPROP0080())
            {
                closer.Start();
                // get.SyncRequest runs on this thread first, and its result is handed to the
                // handler as its event arguments.
                StorageSession.Call(screen, "MyNumberGetEmployee_OnAsyncRequestResultRetrieved", null, new CRequestResultRetrievedEventArgs(get.SyncRequest()));
                closer.Stop();
            }
            // Exactly one box, with the not-found text, must have been shown.
            Assert.Equal(new[] { "対象のファイルまたはフォルダは存在しません。" }, lstShown);
        }
        finally
        {
            // The server is stopped and its temporary folder deleted even when an assertion fails.
            server.Stop();
            Directory.Delete(strFolder, true);
        }
    }
}
