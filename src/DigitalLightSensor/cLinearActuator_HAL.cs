namespace DigitalLightSensor
{
    /// <summary>
    /// GPIO layer of the linear actuator that moves the distance-test carriage. The actuator
    /// controller is wired to one MB2 port: a control line that it reads as STOP (high) or MOVE
    /// (low), and a status line that it drives high when STOPPED and low while MOVING. Each level
    /// is the (int) value of ActuatorStates/ActuatorStatus.
    /// </summary>
    class cLinearActuator_HAL : cMB2_API_I2C
    {
        public const byte ACTUATOR_PORT = 3;
        public const byte CONTROL_BIT   = 0;
        public const byte STATUS_BIT    = 1;

        /// <summary>
        /// Makes the status line an input.
        /// </summary>
        public bool ConfigureInputLine()
        {
            return MB2_API.Set_Port_Bit_Dir(ACTUATOR_PORT, STATUS_BIT, true);
        }

        /// <summary>
        /// Makes the control line an output; its level is set first with SetActuatorState.
        /// </summary>
        public bool ConfigureOutputLine()
        {
            return MB2_API.Set_Port_Bit_Dir(ACTUATOR_PORT, CONTROL_BIT, false);
        }

        public bool SetActuatorState(ActuatorStates state)
        {
            return MB2_API.Set_Port_Bit_Level2(ACTUATOR_PORT, CONTROL_BIT, state == ActuatorStates.STOP);
        }

        public bool GetActuatorStatus(out ActuatorStatus status)
        {
            bool level;
            bool OK = MB2_API.Get_Port_Bit_Level(ACTUATOR_PORT, STATUS_BIT, out level);
            status = level ? ActuatorStatus.STOPPED : ActuatorStatus.MOVING;
            return OK;
        }
    }
}
