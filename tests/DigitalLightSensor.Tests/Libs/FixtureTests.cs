using System.Windows.Forms;
using AxMG17MotorLib;
using LabJack.LabJackUD;
using Xunit;

namespace DigitalLightSensor.Tests
{
    /// <summary>The fixture helpers on the stand-ins of their vendor libraries.</summary>
    public class FixtureTests
    {
        [Fact]
        public void LinearStage_HomesMovesAndReportsEachMoveComplete()
        {
            AxMG17Motor ctrl = new AxMG17Motor();
            int moves = 0, homes = 0;
            ctrl.MoveComplete += (s, e) => moves++;
            ctrl.HomeComplete += (s, e) => homes++;
            using (Label status = new Label())
            {
                // The constructor writes the serial number into the control's HWSerialNum.
                LinearStage stage = new LinearStage("X", ctrl, status, 83000001);
                Assert.Equal(83000001, ctrl.HWSerialNum);

                stage.MoveToHome();
                Assert.Equal(1, homes);
                Assert.Equal("X stopped", status.Text);
                stage.MoveAbsolute(10f);
                Assert.False(stage.IsMoving);
                // The relative move counts from the absolute position: 10 − 2.5 = 7.5. The
                // absolute and relative moves raise MoveComplete twice, while homing raises only
                // HomeComplete.
                stage.MoveRelative(-2.5f);
                Assert.Equal("X stopped", status.Text);
                Assert.Equal(2, moves);
                Assert.Equal(7.5f, stage.Position);
                Assert.Equal(7.5f, ctrl.GetPosition(0));
            }
        }

        [Fact]
        public void LinearStage_VelocityIsHeldToTheControllerLimits()
        {
            AxMG17Motor ctrl = new AxMG17Motor();
            // A null status label is accepted when no label is to be updated.
            LinearStage stage = new LinearStage("X", ctrl, null, 1);
            stage.SetVelParams(0f, 1f, 0.5f);
            Assert.Equal(new[] { 0f, 1f, 0.5f }, ctrl.GetVelParams(0));
            // With acceleration and velocity both 10, each is cut to the control's MaxAccn and
            // MaxVel. The order in GetVelParams is minimum, acceleration, velocity.
            stage.SetVelParams(0f, 10f, 10f);
            Assert.Equal(new[] { 0f, ctrl.MaxAccn, ctrl.MaxVel }, ctrl.GetVelParams(0));
        }

        [Fact]
        public void PowerSwitch_SwitchesBothLines()
        {
            PowerSwitch power = new PowerSwitch(3, (LJUD.CHANNEL)4, (LJUD.CHANNEL)5);
            power.TurnOn();
            // Turning on drives both channels of device 3 to 0 and turning off drives them to 1,
            // so on is the low level.
            Assert.True(power.PoweredON);
            Assert.Equal(new[] { 0, 0 }, new[] { LJUD.Lines[3][(LJUD.CHANNEL)4], LJUD.Lines[3][(LJUD.CHANNEL)5] });
            power.TurnOff();
            Assert.False(power.PoweredON);
            Assert.Equal(new[] { 1, 1 }, new[] { LJUD.Lines[3][(LJUD.CHANNEL)4], LJUD.Lines[3][(LJUD.CHANNEL)5] });
        }
    }
}
