/*
 * Checks the constant types by reflection. The HRESULT type must hold ten values rising by one
 * from 0x80040200, and each constant type must match its tag-prefixed twin in name and value at
 * every position.
 */
using System;
using System.Reflection;
using Xunit;
namespace torneTec.CmnDSErrorServicesInterfacesLib.Tests
{
    public class ConstantsTests
    {
        /// <summary>
        /// Both tests compare these arrays index by index, so they rely on GetFields returning
        /// members in declaration order.
        /// </summary>
        private static FieldInfo[] Members(Type Constants)
        {
            return Constants.GetFields(BindingFlags.Public | BindingFlags.Static);
        }

        [Fact]
        public void HResultsRunFrom0x80040200To0x80040209InDeclarationOrder()
        {
            FieldInfo[] members = Members(typeof(DSErrorServicesErrorConstants));
            Assert.Equal(10, members.Length);
            for (int i = 0; i < members.Length; i++)
            {
                // The unchecked cast turns 0x80040200, which is above int.MaxValue, into a
                // negative int, so i = 0 expects 0x80040200 and i = 9 expects 0x80040209.
                Assert.Equal(unchecked((int)0x80040200) + i, (int)members[i].GetValue(null));
            }
        }

        [Theory]
        [InlineData(typeof(DSErrorServicesErrorConstants), typeof(tagDSErrorServicesErrorConstants))]
        [InlineData(typeof(DsUserErrorTypeConstant), typeof(tagDsUserErrorTypeConstant))]
        [InlineData(typeof(DsUserInterfaceResultConstant), typeof(tagDsUserInterfaceResultConstant))]
        [InlineData(typeof(DsUserInterfaceTypeConstant), typeof(tagDsUserInterfaceTypeConstant))]
        public void TagNamedTwinMatchesNameForNameAndValueForValue(Type Constants, Type Twin)
        {
            FieldInfo[] members = Members(Constants);
            FieldInfo[] twins = Members(Twin);
            Assert.Equal(members.Length, twins.Length);
            for (int i = 0; i < members.Length; i++)
            {
                Assert.Equal(members[i].Name, twins[i].Name);
                // Convert.ToInt32 brings both values to int, because Constants and Twin are
                // different types and their boxed values would not compare equal.
                Assert.Equal(Convert.ToInt32(members[i].GetValue(null)), Convert.ToInt32(twins[i].GetValue(null)));
            }
        }
    }
}
