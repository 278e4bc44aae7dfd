using System.Threading;
using lanvoVel.APIStructures;

namespace DigitalLightSensor
{
	class cLinearActuator_APP : cLinearActuator_HAL
	{

		public cLinearActuator_APP(sEVM_ID evm_id)
		{
			MB2_API.Init_HID(evm_id);
			InitializeLinearActuator();
		}

		public bool InitializeLinearActuator()
		{
			bool b;

			b = ConfigureInputLine();
			if (b) b = SetActuatorState(ActuatorStates.STOP);
			if (b) b = ConfigureOutputLine();
			return b;
		}

		/// <summary>
		/// Sends a STOP, MOVE, STOP pulse to advance one step, then waits for motion to start and
		/// finish. Returns false on any command or status failure, or on timeout.
		/// </summary>
		public bool StepLinearActuator()
		{
			if (!SetActuatorState(ActuatorStates.STOP)) return false;
			Thread.Sleep(5); // 5ms min delay between commands in programmers guide
			if (!SetActuatorState(ActuatorStates.MOVE)) return false;
			Thread.Sleep(5); // 5ms min delay between commands in programmers guide
			if (!SetActuatorState(ActuatorStates.STOP)) return false;

			// wait for the status to show "moving"
			int count = 0;
			ActuatorStatus actStatus = ActuatorStatus.STOPPED;
			while (actStatus == ActuatorStatus.STOPPED)
			{
				if (!GetActuatorStatus(out actStatus)) return false;
				// After 50 polls without seeing motion it assumes the move started, in case the
				// step ended before being seen.
				if (++count > 50) actStatus = ActuatorStatus.MOVING;
			}

			// wait for the status to show "stopped".
			// limit this loop to 10000 polls, then just return false
			count = 0;
			while (actStatus == ActuatorStatus.MOVING)
			{
				if (!GetActuatorStatus(out actStatus)) return false;
				if (++count > 10000) return false;
			}
			return true;
		}

	}
}
