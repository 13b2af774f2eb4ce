/*
 * Declares only nested enumerations with no fields or methods, so each member's integer value is
 * its position counting from zero.
 */
using SOLRIBEX.Properties;
using System;

namespace SOLRIBEX.Settings
{
	public class Sensor
	{
		public enum MeasureMethod
		{
			Z_Method,
			V_Method,
			N_Method,
			W_Method
		}

		public enum ThermocoupleType
		{
			Type_B,
			Type_E,
			Type_J,
			Type_K,
			Type_N,
			Type_R,
			Type_S,
			Type_T
		}

		public enum Type
		{
			S,
			M,
			L,
			SR,
			MR,
			Ntc
		}
	}
}
