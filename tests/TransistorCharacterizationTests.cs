/*
 * Each test calls one static simulation method of TransistorCharacterization with fixed inputs and
 * asserts on the value it returns through its out parameter, with one InlineData row per case.
 */
using NationalInstruments.TestStand.Examples.TransistorCharacterizationSimulation;
using Xunit;

public class TransistorCharacterizationTests
{
    [Theory]
    [InlineData(true, 25.5)]
    [InlineData(false, 24.5)]
    public void JunctionTemperatureHeatsAndCools(bool increaseTemp, double expected)
    {
        TransistorCharacterization.JunctionTemperature_Simulation(increaseTemp, 25, out double measured);
        Assert.Equal(expected, measured);
    }

    /// <summary>
    /// The two rows sit on either side of 10 V: 9.99 expects the 2 passed in unchanged, while 10
    /// expects 1.9.
    /// </summary>
    [Theory]
    [InlineData(9.99, 2.0)]
    [InlineData(10, 1.9)]
    public void IcIsDeratedFrom10V(double collectorEmitterVoltage, double expected)
    {
        TransistorCharacterization.Ic_Simulation(25, collectorEmitterVoltage, 2, out double measured);
        Assert.Equal(expected, measured);
    }

    [Theory]
    [InlineData(-55, 5, 10, 10 + 10 / 42.85)]
    [InlineData(25, 5, 10, 10 + 10 / 74.85)]
    [InlineData(125, 10, 10, 10 + 10 / 184.85)]
    [InlineData(25.5, 5, 0, double.NaN)]
    public void IeFollowsTheTemperatureCase(double temperature, double collectorEmitterVoltage, double collectorCurrent, double expected)
    {
        TransistorCharacterization.Ie_Simulation(temperature, collectorEmitterVoltage, collectorCurrent, out double measured);
        // Comparing to twelve decimal places absorbs rounding in the fractional expected values;
        // the last row expects NaN when collector current is 0.
        Assert.Equal(expected, measured, 12);
    }
}
