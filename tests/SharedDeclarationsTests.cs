using System.Collections;
using System.Windows.Forms;
using Bratadex;
using Bratadex.Http;
using Xunit;
using Module1 = VELRINIX.Module1;

/// <summary>
/// The input checks the my-number and address screens rest on, and the mapping of a failed server
/// reply to the message the screens show.
/// </summary>
public class SharedDeclarationsTests
{
    [Theory]
    [InlineData("123456789018", true)]
    [InlineData("123456789017", false)]
    [InlineData("12345678901A", false)]
    public void MyNumberCheckDigit(string strMyNumber, bool bValid)
    {
        Assert.Equal(bValid, Module1.IsValidMyNumber(strMyNumber));
    }

    [Theory]
    [InlineData("taro.yamada+1@example.co.jp", true)]
    [InlineData("taro@example", false)]
    [InlineData("taro@@example.jp", false)]
    [InlineData("", false)]
    public void MailAddress(string strMailAddress, bool bValid)
    {
        Assert.Equal(bValid, Module1.IsMailAddress(strMailAddress, false));
    }

    [Theory]
    [InlineData("2024", "2", "29", true)]
    [InlineData("2023", "2", "29", false)]
    [InlineData("", "", "", false)]
    public void DateOfThreeBoxes(string strYear, string strMonth, string strDay, bool bValid)
    {
        using (ComboBox cmbYear = new ComboBox { Text = strYear })
        using (ComboBox cmbMonth = new ComboBox { Text = strMonth })
        using (ComboBox cmbDay = new ComboBox { Text = strDay })
        {
            Assert.Equal(bValid, Module1.CheckDate(cmbYear, cmbMonth, cmbDay));
        }
    }

    private static VELRINIXMessageCode MessageOf(int iStatusCode, string strErrorCode)
    {
        CRequestResult rr = new CRequestResult();
        rr.ResponseStatusCode = iStatusCode;
        rr.ResponseHeader = new Hashtable();
        if (strErrorCode != null) rr.ResponseHeader["X-VELRINIX-Error-Code"] = strErrorCode;
        return Module1.ConvertMessageCode(rr.ResponseStatusCode, Module1.GetResponseMessageCode(rr.ResponseHeader));
    }

    [Fact]
    public void ReplyToMessageCode()
    {
        Assert.Equal(VELRINIXMessageCode.MEPCA007, MessageOf(401, "3"));
        Assert.Equal(VELRINIXMessageCode.MEPCA004, MessageOf(401, null));
        Assert.Equal(VELRINIXMessageCode.MEPCZ203, MessageOf(409, "12"));
        Assert.Equal(VELRINIXMessageCode.NO_MESSAGE, MessageOf(409, null));
        // A transport failure has no HTTP status: the screens report it themselves.
        Assert.Equal(VELRINIXMessageCode.NO_MESSAGE, MessageOf(0, null));
        // The texts ship with the program.
        Assert.NotEqual("", Module1.GetMessage(VELRINIXMessageCode.MEPCA007, null));
    }
}
