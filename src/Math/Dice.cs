/*
 * Parses dice text such as 2d6+3 into a dice count, a side count and a flat modifier, then
 * rebuilds the formula, gives its bounds and rolls it. Any text that fails to parse leaves all
 * three values zero, so the dice then always roll 0.
 */
using System;
namespace MMTribute.Math
{
	class Dice
	{
		private int number;
		private int power;
		private int increment;

		public Dice(string xdyplusz)
		{
			string[] parse;
			try
			{
				xdyplusz.Trim();
				// Text with no d is a flat value, so "5" gives 0d0+5 and every roll returns 5.
				if (!xdyplusz.Contains("d"))
				{
					power = number = 0;
					this.increment = int.Parse(xdyplusz);
					return;
				}
				if (xdyplusz.Contains("+"))
				{
					// "2d6+3" splits into "2d6" and "3", so the modifier is 3.
					parse = xdyplusz.Split('+');
					increment = int.Parse(parse[1]);
				}
				else if (xdyplusz.Contains("-"))
				{
					parse = xdyplusz.Split('-');
					increment = -int.Parse(parse[1]);
				}
				else 
				{
					// With no sign, splitting on '+' yields the whole text as one element, so
					// parse[0] still holds the dice part.
					parse = xdyplusz.Split('+');
					increment = 0;
				}
				
				parse = parse[0].Split('d');
				number = int.Parse(parse[0]);
				power = int.Parse(parse[1]);

				if (power < 0)
					power = 0;
			}
			catch
			{
				// Reached on any parse error, including a missing side count such as "2d".
				power = number = 0;
				increment = 0;
			}
		}

		public string Formula()
		{
			// A negative modifier needs no added sign: 2d6 with -1 prints "2d6-1" because ToString
			// keeps the minus.
			if (increment > 0)
				return number.ToString()+"d"+power.ToString()+"+"+increment.ToString();
			else if (increment < 0)
				return number.ToString()+"d"+power.ToString()+increment.ToString();
			return number.ToString()+"d"+power.ToString();
		}
		public int Minimum()
		{
			// A negative count subtracts dice, so -2d6 bottoms out at -12 and 2d6+3 at 5.
			if (number < 0)
				return number * power + increment;
			else
				return number + increment;
		}
		public int Maximum()
		{
			// 2d6+3 tops out at 6*2+3 = 15; for -2d6 the best case is -2.
			if (number > 0)
				return number * power + increment;
			else
				return number + increment;
		}
		public string Range()
		{
			return Minimum().ToString()+"-"+Maximum().ToString();
		}

		public int Roll()
		{
			int buffer =  increment;

			// random number generation
			if (power > 0 && number != 0)
				if (number > 0)
					for (int seed = 0;seed < number;seed ++)
					{
					    // Next(1, power + 1) returns a face from 1 to power, since the upper bound
					    // is exclusive.
					    buffer += Status.Random.Next(1, power + 1);
					}
				else
					for (int seed = 0;seed < -number;seed ++)
					{
					    buffer -= Status.Random.Next(1, power + 1);
					}
			
			return buffer;
		}
	}
}
