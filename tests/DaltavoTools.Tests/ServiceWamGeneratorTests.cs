using System;
using OBMERA.CF.ServiceWamGenerator;
using Xunit;

namespace DaltavoTools.Tests
{
    /// <summary>
    /// OBMERA.CF.ServiceWamGenerator: builds a module's WS1 service WAM from its WE1, WD1 and BR1 sources.
    /// </summary>
    public class ServiceWamGeneratorTests
    {
        const string We1 =
            "DEF_LIST NAME(#L_RECORDS) FIELDS(#CUSNO #CUSNAM #FW_PARTIT) TYPE(*WORKING)\r\n" +
            "GROUP_BY NAME(#G_INPUT) FIELDS(#CUSNO #CUSNAM)\r\n" +
            "IF COND('#FWSETREC *EQ TRUE')\r\n" +
            "FETCH FIELDS(#REGNAM) FROM_FILE(REGIONS) WITH_KEY(#REGCD)\r\n" +
            "ADD_ENTRY TO_LIST(#L_RECORDS)\r\n" +
            "ENDIF\r\n";

        const string Wd1 =
            "GROUP_BY NAME(#G_FILEDTA) FIELDS(#CUSNO #CUSNAM)\r\n" +
            "INVOKE METHOD(#COM_OWNER.GetUniqueValues) moDetailController(#FW_CTLNM) miCUSNO(#CUSNO) miORDNO(#ORDNO)\r\n" +
            "SUBROUTINE NAME(FCH_DATA)\r\n" +
            "INVOKE METHOD(#PCTWHBX1.Fetch) miCUSNO(#CUSNO) moReturnCode(#IO$STS)\r\n" +
            "ENDROUTINE\r\n";

        const string Br = "Define_Pty Name(CustName) Set(*Auto #CUSNAM) Get(*Auto #CUSNAM)\r\n";

        [Fact]
        public void GeneratesWs1FromModuleSources()
        {
            var gen = new AB_Ws1CodeGenerator("PCTWH", "Customers", "VIEW1");
            Assert.Equal("PCTWHWE1", gen.ap_WE1_ComponentName);

            gen.am_SetPropsFromWE1(We1);
            gen.am_SetPropsFromWD1(Wd1);
            gen.am_SetPropsFromBR(Br);
            string code = gen.am_GetWS1Code();

            Assert.Contains("GROUP_BY NAME(#G_FILEDTA) FIELDS(#CUSNO #CUSNAM #FW_UNNM #FW_UNKEY #FW_TITLE #FWRECMSG #FWRSRGID)", code);
            Assert.Contains("FIELDS(#CUSNO #CUSNAM #FW_TITLE #FWRECMSG)", code);
            Assert.Contains("FETCH FIELDS(#REGNAM) FROM_FILE(REGIONS) WITH_KEY(#REGCD)", code);
            Assert.DoesNotContain("ADD_ENTRY", code);
            Assert.Contains("#moReturnCode := #IO$STS", code);
            Assert.Contains("SET #moRecordReference CUSTNAME(#CUSNAM)", code);
            Assert.Contains("#CUSNAM := #miRecordInstance.CUSTNAME", code);
            Assert.Contains("MIFWMISC(\"Keys:\" + \" CUSNO=\" + #CUSNO + \" ORDNO=\" + #ORDNO)", code);
            Assert.Contains("<FirstPrimaryKey>", code);
        }

        [Fact]
        public void RefusesToGenerateBeforeTheDetailIsScanned()
        {
            var gen = new AB_Ws1CodeGenerator("PCTWH", "Customers", "VIEW1");
            gen.am_SetPropsFromWE1(We1);

            var e = Assert.Throws<InvalidOperationException>(() => gen.am_GetWS1Code());
            Assert.Contains("ap_WD1_G_FileData", e.Message);
        }

        [Fact]
        public void CommentedSourceLinesAreNotTaken()
        {
            var gen = new AB_Ws1CodeGenerator("PCTWH", "Customers", "VIEW1");
            gen.am_SetPropsFromWE1(" * GROUP_BY NAME(#G_INPUT) FIELDS(#OLD)\r\n" + We1);

            Assert.Equal("GROUP_BY NAME(#G_INPUT) FIELDS(#CUSNO #CUSNAM)", gen.ap_WE1_G_Input);
        }
    }
}
