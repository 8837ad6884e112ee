using Xunit;

public class DataModelTests
{
    [Fact]
    public void ValuePowerArithmeticCarriesIntoThePower()
    {
        ValuePower big = new ValuePower(999999999999999) + new ValuePower(1);
        Assert.Equal(100000000000000, big.value);
        Assert.Equal(1, big.power);

        ValuePower product = new ValuePower(99999999L, 10) * new ValuePower(99999999L, 10);
        Assert.Equal(999999980000000, product.value);
        Assert.Equal(21, product.power);

        Assert.Equal(new ValuePower(15, -1), new ValuePower(3) * 0.5f);
        Assert.Equal(new ValuePower(12), 4 * new ValuePower(3));
        Assert.Equal(new ValuePower(-3), new ValuePower(7) - new ValuePower(10));
        Assert.Equal(0.5f, new ValuePower(1) / new ValuePower(2));
        Assert.True(new ValuePower(1, 20) >= new ValuePower(999999999999999, 5));
        Assert.True(new ValuePower(-5) < new ValuePower(-4));
        Assert.False(new ValuePower(4) < new ValuePower(4));
    }

    [Fact]
    public void ValuePowerStringForm()
    {
        Assert.Equal("999", new ValuePower(999).ValuePowerToString());
        Assert.Equal("1.50K", new ValuePower(1500).ValuePowerToString());
        Assert.Equal("1", (new ValuePower(3) * 0.5f).ValuePowerToString());
        Assert.Equal("1.23aa", new ValuePower(123, 13).ValuePowerToString());
        Assert.Equal("100.00ab", new ValuePower(1, 20).ValuePowerToString());
    }
}
