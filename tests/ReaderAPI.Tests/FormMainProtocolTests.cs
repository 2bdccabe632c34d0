/*
 * Runs the demo's main window against readers of protocols other than LRP. Each test replaces
 * Reader1's StandIns entry with one of the given protocol and points Reader1's configured Protocol
 * and ConnStr at it. It then connects through the toolbar and checks scanning, the reported
 * sub-protocol or the port handling. The config has to name the new reader before tBtnConn is
 * clicked, since the connect reads it.
 */
using System.Windows.Forms;
using RFIDDemo;
using Xunit;

namespace ReaderAPI.Tests
{
    /// <summary>
    /// RFIDDemo's main window with Reader1 on a reader of another protocol, whose stand-in
    /// replaces Reader1's LRP one.
    /// </summary>
    [Collection("RFIDDemo")]
    public class FormMainProtocolTests
    {
        private readonly DemoWindow w;

        public FormMainProtocolTests(DemoWindow window)
        {
            w = window;
            w.Reset();
        }

        private void reader1On(string protocol)
        {
            string connStr;
            w.StandIns[0].Dispose();
            // The connection string only comes out of StandIns.Start, so the config attributes can
            // only be written after it.
            w.StandIns[0] = StandIns.Start(protocol, out connStr);
            Common.DemoConfig.SetClientAttribute("Reader1", "Protocol", protocol);
            Common.DemoConfig.SetClientAttribute("Reader1", "ConnStr", connStr);
        }

        [Theory]
        [InlineData("TORRARIO", "")]
        [InlineData("ZALTAZO", "")]
        [InlineData("GRP", "ZALTAZO")]
        public void ScanEpcShowsTheTagsOfAReaderOfThisProtocol(string protocol, string subProtocol)
        {
            reader1On(protocol);
            Common.DemoConfig.SetClientAttribute("Reader1", "SubProtocol", subProtocol);
            w.Click("tBtnConn");
            Assert.Equal("运行消息：建立连接成功！", w.Message);
            // With no sub-protocol configured the reader reports the protocol itself; for GRP it
            // reports the configured sub-protocol, ZALTAZO.
            Assert.Equal(subProtocol == "" ? protocol : subProtocol, Common.Reader.SubProtocol.ToString());
            w.Click("tBtnScanEPC");
            Assert.True(StandIns.WaitFor(() => w.RowCount == 3, 15000));
            w.Click("tBtnStop");
        }

        [Fact]
        public void AVallezoModuleShowsItsPortsAsAntennasAndOneThatIsNotThereFails()
        {
            reader1On("VALLEZO");
            w.Click("tBtnConn");
            Assert.Equal("运行消息：建立连接成功！", w.Message);
            Assert.Equal(4, Common.Reader.PortNum);
            // A four-port module shows its boxes up to ckbAnt14 and hides ckbAnt15.
            Assert.True(w.Ui(() => w.Get<CheckBox>("ckbAnt14").Visible && !w.Get<CheckBox>("ckbAnt15").Visible));
            string err = "";
            Assert.False(Common.Reader.ScanEPC(1, true, ref err));
            Assert.Equal("不支持的指令", err);

            w.Click("tBtnDisconn");
            // Disposing Reader1's StandIns entry while disconnected leaves nothing behind the
            // configured connection string, so the reconnect must fail.
            w.StandIns[0].Dispose();
            w.Click("tBtnConn");
            Assert.StartsWith("运行消息：建立连接失败：连接 127.0.0.1:", w.Message);
        }
    }
}
