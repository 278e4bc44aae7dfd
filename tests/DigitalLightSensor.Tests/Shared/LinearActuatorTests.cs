/*
 * Steps the linear actuator on the emulated MB2 board, using the EVM opened by a sensor link. It
 * checks the board's distance and the carriage's step count after each step and reads the
 * actuator's status.
 */
using System;
using Stubs.Board;
using Xunit;

namespace DigitalLightSensor.Tests
{
    [Collection("Board")]
    public class LinearActuatorTests
    {
        [Fact]
        public void StepMovesTheCarriageToItsNextPositionAndEndsStopped()
        {
            // Configures the emulated board from the setting string and returns it for reading the
            // distance.
            MB2Board board = MB2Board.Configure("1=TMD2972@39;distance=100");
            Carriage carriage = Carriage.Current;
            try
            {
                // The screens hand the actuator the EVM their own sensor link opened.
                cMB2_API_I2C sensor = new cMB2_API_I2C();
                Assert.True(sensor.Open_HID_EVM(IntPtr.Zero));
                cLinearActuator_APP actuator = new cLinearActuator_APP(sensor.MB2_API.MB2_HID.EVM_ID);

                // The first step homes to 0 mm and the second moves to 5 mm. The carriage counts
                // both steps, homing included, giving 2.
                Assert.True(actuator.StepLinearActuator());     // homes
                Assert.Equal(0, board.DistanceMm);
                Assert.True(actuator.StepLinearActuator());
                Assert.Equal(5, board.DistanceMm);
                Assert.Equal(2, carriage.Steps);

                ActuatorStatus status;
                Assert.True(actuator.GetActuatorStatus(out status));
                Assert.Equal(ActuatorStatus.STOPPED, status);
            }
            finally
            {
                // In finally so it runs even when an assertion above fails.
                MB2Board.Configure(null);
            }
        }
    }
}
