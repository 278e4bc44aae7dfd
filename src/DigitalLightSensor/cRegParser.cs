using System;

namespace DigitalLightSensor
{
	/// <summary>
	/// A special class to differentiate register bit values, rather then having ambiguous Int32 types
	/// </summary>
	public class cRegParser
	{
		//The value of this register class
		int reg;
		int mask;
		int resetval;

		/// <summary>
		/// Every stored value, including the reset value, is masked, so bits outside bitmask always
		/// read back as zero.
		/// </summary>
		public cRegParser(int value, int bitmask, int resetValue)
		{
			mask = bitmask;

			//Set our register's initial value. Remove bits outside the specified bitmask.
			reg = value & mask;
			// The reset value is masked here once, so Reset yields only bits inside the register
			// mask.
			resetval = resetValue & mask;
		}
		public cRegParser(int value, ulong bitmask, int resetValue) : this(value, (int)bitmask, resetValue) { }

		/// <summary>
		/// The value of the register
		/// </summary>
		public int Contents
		{
			get
			{
				return this.reg;
			}
			set
			{
				// Writes drop bits outside the register mask; with mask 0xFF, writing 0x1A5 stores
				// 0xA5.
				this.reg = value & mask;
			}
		}

		/// <summary>
		/// The value of the register as an unsigned byte
		/// </summary>
		public byte ByteValue
		{
			get
			{
				// Truncates to the low 8 bits, so any masked bits above bit 7 are lost in this
				// view.
				return (byte)reg;
			}
		}

		/// <summary>
		/// The value of the register as an unsigned short
		/// </summary>
		public ushort WordValue
		{
			get
			{
				return (ushort)reg;
			}
		}

		/// <summary>
		/// Revert the register back to its reset state
		/// </summary>
		public void Reset()
		{
			this.reg = resetval & mask;
		}

		/// <summary>
		/// Set the value of this register to the designated value aligned to the designated bit locations.
		/// </summary>
		/// <param name="value">A read value from this register</param>
		/// <param name="mask">The area of the register that contains the designated value</param>
		/// <param name="shift">The bit location shift for the value</param>
		public void SetField(int value, int mask, int shift)
		{
			//Clear the field bits so they can hold the incoming value.
			reg &= ~mask;

			//Assert that the value being stored is aligned to the appropriate field
			reg |= (value << shift) & mask;
		}

		/// <summary>
		/// Read the designated bit-field of this register as an unsigned value
		/// </summary>
		/// <param name="mask">The area of the register that contains the designated value</param>
		/// <param name="shift">The value's bit-shift</param>
		/// <returns>The unsigned contents of the bit-field</returns>
		public int GetField(int mask, int shift)
		{
			//Mask off the bits we don't need, then shift the value to its correct unsigned value
			return (reg & mask) >> shift;
		}
	}
}
