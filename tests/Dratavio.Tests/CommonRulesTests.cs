/*
 * Checks three shared helpers against fixed inputs and expected outputs: Price formatting of
 * amounts under the vi-VN culture, Stringtopic's accent removal and link-symbol making, and
 * mahoa's MD5 hex digest.
 */
using System.Globalization;
using System.Threading;
using BussinessLogicLayer;
using Common;
using Xunit;

// Rules of the shared helpers that the shop pages rest on: prices, link symbols, passwords.
public class CommonRulesTests
{
    [Theory]
    [InlineData("0", "0")]
    [InlineData("950", "950")]
    [InlineData("1500000", "1.500.000")]
    [InlineData("1234567,6", "1.234.568")]
    public void Getpricevn_groups_thousands_with_dots(string amount, string expected)
    {
        // The expected strings assume vi-VN number rules, where a dot groups thousands and a comma
        // marks decimals. So "1234567,6" is expected to come back rounded as 1.234.568.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");
        Assert.Equal(expected, new Price().Getpricevn(amount));
    }

    [Fact]
    public void ConvertToUnSign_drops_Vietnamese_accents_and_makes_a_link_symbol()
    {
        Stringtopic st = new Stringtopic();
        Assert.Equal("Dien thoai di dong Nokia doi moi", st.ConvertToUnSign("Điện thoại di động Nokia đời mới"));
        Assert.Equal("ao-so-mi-nam-cao-cap", st.ConvertAsciiToText(st.ConvertToUnSign("Áo sơ mi nam (cao cấp)")));
    }

    [Fact]
    public void MahoaMD5_gives_the_known_digest()
    {
        Assert.Equal("e10adc3949ba59abbe56e057f20f883e", new mahoa().mahoaMD5("123456"));
    }
}
