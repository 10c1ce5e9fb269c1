namespace NationalInstruments.TestStand.Examples.TransistorCharacterizationSimulation
{
    //==============================================================================================
    //                                  TransistorCharacterization
    //----------------------------------------------------------------------------------------------
    //    Simulation DLL for the TransistorCharacterization.seq example.
    //==============================================================================================

    /// <summary> Example of a device driver as a .NET DLL.
    /// </summary>
    public class TransistorCharacterization
    {
        public static void JunctionTemperature_Simulation(
            bool increaseTemp,
            double currentTemperature,
            out double measuredTemperature)
        {

            int heatingDirection = increaseTemp ? 1 : -1;
            // Each call moves the reading by a fixed 0.5 degree step, with no upper or lower
            // limit.
            measuredTemperature = currentTemperature + heatingDirection * 0.5;
        }

        public static void Ic_Simulation(
            double temperature,
            double collectorEmitterVoltage,
            double collectorCurrent,
            out double measuredCollectorCurrent)
        {

            double derating = 1.0;
            // Derating starts at exactly 10 V; Ic = 2 at 10 V reads 1.9.
            if (collectorEmitterVoltage < 10)
                derating = 1.0;
            else
                derating = 0.95;

            measuredCollectorCurrent = derating * collectorCurrent;
        }

        public static void Ie_Simulation(
            double temperature,
            double collectorEmitterVoltage,
            double collectorCurrent,
            out double measuredEmitterCurrent)
        {

            double c2 = -0.0015;
            double c1 = 0.5;
            double c0 = 0.0;

            // Switching on a double matches only exact values, so 25.5 falls to the default case.
            switch (temperature)
            {
                case -55:
                    c0 = (collectorEmitterVoltage < 10) ? 38 : 40.25;
                    break;
                case 25:
                    c0 = (collectorEmitterVoltage < 10) ? 70 : 73.5;
                    break;
                case 125:
                    c0 = (collectorEmitterVoltage < 10) ? 175 : 180;
                    break;
                default:
                    c0 = 0.0;
                    break;
            }
            // Example at 25 degrees, below 10 V, Ic = 10: -0.0015*100 + 0.5*10 + 70 = 74.85,
            // giving 10 + 10/74.85 ≈ 10.1336.
            double ICpoly = c2 * collectorCurrent * collectorCurrent
                + c1 * collectorCurrent
                + c0;

            // Adds the base current Ic/ICpoly; at any temperature other than -55, 25 or 125, c0 is
            // zero, so a collector current of zero gives 0/0 and the result is NaN.
            measuredEmitterCurrent = collectorCurrent + collectorCurrent / ICpoly;
        }
    }
}
