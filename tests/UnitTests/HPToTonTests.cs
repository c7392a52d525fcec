using BLL;
using Model.Enum;
using Xunit;

namespace UnitTests
{
    public class HPToTonTests
    {
        [Fact]
        public void TonOfModuleHP_AsClsMonitorAsksForIt()
        {
            clsHPToTon.subInitTonPar();
            // clsMonitor passes ((E_SystemModel)model).ToString(): model 1 (RHS) must find the RHS table.
            Assert.Equal(12, clsHPToTon.funGetTonProperty(14, ((E_SystemModel)1).ToString()));
            Assert.Equal(16, clsHPToTon.funGetTonProperty(20, ((E_SystemModel)2).ToString()));
            // An HP missing from the table falls back to HP - 2.
            Assert.Equal(9, clsHPToTon.funGetTonProperty(11, E_SystemModel.RHS.ToString()));
        }
    }
}
