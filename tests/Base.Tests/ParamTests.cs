/*
 * Tests of GParamHelper against the "store" fixture's databases: common settings looked up by
 * EnumCommParam, user settings seeded by InitUserParm, and the defaults returned for keys that do
 * not exist.
 */
using ALVOFEN.Base.Comm;
using ALVOFEN.Main.Common;
using Xunit;

namespace Base.Tests
{
    [Collection("store")]
    public class ParamTests
    {
        public ParamTests(Store store) { }

        [Fact]
        public void CommonSetting_SeededFromEnum_UpdatedAndReadBack()
        {
            // Expected to read "1" before any update has been made.
            Assert.Equal("1", GParamHelper.GetCommParmByEnum(EnumCommParam.StartIntelligenceMemory));
            Assert.True(GParamHelper.UpdateCommParmByEnum(EnumCommParam.ExitMin, "1"));
            Assert.Equal("1", GParamHelper.GetCommParmByEnum(EnumCommParam.ExitMin));
            // Running InitCommParm again must keep the updated ExitMin rather than reset it.
            GParamHelper.InitCommParm();
            Assert.Equal("1", GParamHelper.GetCommParmByEnum(EnumCommParam.ExitMin));
        }

        [Fact]
        public void UserSetting_SeededByInitUserParm_UpdatedAndReadBack()
        {
            GParamHelper.InitUserParm(typeof(EnumUserParam));
            // InitUserParm is expected to seed SupplyServerDB with "yhpos".
            Assert.Equal("yhpos", GParamHelper.GetUserParmByEnum(EnumUserParam.SupplyServerDB));
            Assert.True(GParamHelper.UpdateUserParm(EnumUserParam.SupplyServerDB.ToString(), "shop1"));
            Assert.Equal("shop1", GParamHelper.GetUserParm("SupplyServerDB", "yhpos"));
        }

        [Fact]
        public void MissingKey_GivesDefault_AndUpdateInsertsNothing()
        {
            Assert.Equal("def", GParamHelper.GetCommParm("NoSuchKey", "def"));
            // Updating an unknown key returns false and adds no row, so the default is still
            // returned afterwards.
            Assert.False(GParamHelper.UpdateCommParm("NoSuchKey", "x"));
            Assert.Equal("def", GParamHelper.GetCommParm("NoSuchKey", "def"));
            // Without a default argument, an unknown user key gives string.Empty.
            Assert.Equal(string.Empty, GParamHelper.GetUserParm("NoSuchKey"));
        }
    }
}
