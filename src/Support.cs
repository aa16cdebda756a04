/*
 * Holds small value types built from text data. Number keeps a named integer that is set either
 * from a plain integer or from "=" plus an operator and an operand, which is applied to the value
 * it already holds. DataString and Clause strip a leading "!" into a Confirm flag and cut the text
 * at the first "|" into two parts with their integer values. Clause first fills in placeholders
 * from the active character, so it needs Party.Party.CharacterList and Status.ActiveCharacter in
 * place. The setters only store a value and never re-split or re-parse.
 */
using System;
using MMTribute.Management;
using MMTribute.Party;

namespace MMTribute
{
	#region Number

	// *****************************************************************************************************************#Number
	#region Number
	class Number
	{
		private string name;
		/// <summary>
		/// Starts at 0, so an operator expression given to the constructor works on 0, e.g. "=+5"
		/// gives 5.
		/// </summary>
		private int val;

		#region Number
		public Number(string name, string expression)
		{
			this.name = name;

			Assign(expression);
		}
		#endregion Number


		#region Properties
		#region Name
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}
		#endregion Name

		#region Value
		public int Value
		{
			get { return this.val; }
			set { val = value; }
		}
		#endregion Value

		#endregion Properties

		#region Assign
		/// <summary>
		/// "=*3" turns 10 into 30, and "=:4" then turns 30 into 7 by integer division. "=:0" and an
		/// unknown operator leave the value as it is. An operand that fails to parse counts as 0,
		/// so "=*x" gives 0. "=+" alone is too short and falls to the plain parse, which sets 0.
		/// </summary>
		public void Assign(string expression)
		{
			int value = 0;

			if (expression.Length > 2 &&
				expression.StartsWith("="))
			{
				// Everything after the operator is the operand.
				Int32.TryParse(expression.Substring(2), out value);

				switch (expression.Substring(1, 1))
				{
					case "+":
						val += value;
						break;

					case "-":
						val -= value;
						break;

					case "*":
						val *= value;
						break;

					case ":":
						if (value != 0)
							val /= value;

						break;
				}
			}
			else
				Int32.TryParse(expression,  out val);
		}
		#endregion Assign
	}
	#endregion Number

	#endregion Number


	#region DataString

	// *****************************************************************************************************************#DataString
	#region Class DataString
	class DataString
	{
		private string text;

		private string t1;
		private string t2;

		private int val;
		private int val1;
		private int val2;

		private bool split;
		private bool confirm;

		private bool isint;

		/// <summary>
		/// A leading "!" sets Confirm to false and removes every "!" in the string, not only the
		/// first.
		/// </summary>
		public DataString(string s)
		{
			if (s.StartsWith("!"))
			{
				this.confirm = false;
				this.text = s.Replace("!", "");
			}

			else
			{
				this.confirm = true;
				this.text = s;
			}

			// Cut at the first "|": "abc|12" gives T1 "abc", T2 "12", Value1 0, Value2 12 and
			// Value 0 (Value1). Any further "|" stays in T2.
			if (this.text.Contains("|"))
			{
				this.t1 = this.text.Substring(0, this.text.IndexOf('|'));

				// A trailing "|" gives an empty T2, and Value2 is then 0.
				if (this.text.IndexOf('|') + 1 < this.text.Length)
					this.t2 = this.text.Substring(this.text.IndexOf('|') + 1);
				else
					this.t2 = "";

				this.split = true;

				isint = Int32.TryParse(t1, out val1);
				isint = Int32.TryParse(t2, out val2);

				val = val1;
			}
			
			else
			{
				t1 = text;
				t2 = "";

				// Without "|", all three values hold the same parse, e.g. "15" gives 15, 15, 15,
				// and text that is not an integer gives 0.
				isint = Int32.TryParse(text, out val);

				val1 = val2 = val;

				split = false;
			}
		}

		#region Properties
		#region Text
		public string Text
		{
			get { return this.text; }
			// Stores the text only; T1, T2 and the values stay as the constructor set them.
			set { this.text = value; }
		}
		#endregion Text

		#region T1
		public string T1
		{
			get { return this.t1; }
			set { this.t1 = value; }
		}
		#endregion T1

		#region T2
		public string T2
		{
			get { return this.t2; }
			set { this.t2 = value; }
		}
		#endregion T2

		#region Value
		public int Value
		{
			get { return this.val; }
			set { this.val = value; }
		}
		#endregion Value

		#region Value1
		public int Value1
		{
			get { return this.val1; }
			set { this.val1 = value; }
		}
		#endregion Value1

		#region Value2
		public int Value2
		{
			get { return this.val2; }
			set { this.val2 = value; }
		}
		#endregion Value2

		#region Confirm
		public bool Confirm
		{
			get { return this.confirm; }
			set { confirm = value; }
		}
		#endregion Confirm

		#region Split
		public bool Split
		{
			get { return this.split; }
			set { split = value; }
		}
		#endregion Split

		#endregion Properties
	}
	#endregion Class DataString

	#endregion DataString

	#region Class Clause

	// *****************************************************************************************************************#Clause
	#region Class Clause
	class Clause
	{
		private string text;

		private string t1;
		private string t2;

		private int val;
		private int val1;
		private int val2;

		private bool split;
		private bool confirm;

		private bool isint;

		/// <summary>
		/// Parses the same way as DataString, but the placeholders are filled in after the "!" is
		/// removed and before the text is split. A "|" in a substituted value therefore changes the
		/// split, while a "!" in it stays.
		/// </summary>
		public Clause(string s)
		{
			if (s.StartsWith("!"))
			{
				this.confirm = false;
				this.text = s.Replace("!", "");
			}
			
			else
			{
				this.confirm = true;
				this.text = s;
			}

			// replace variables

			Character c = Party.Party.CharacterList[Status.ActiveCharacter];

			// Each placeholder is replaced wherever it occurs, using the active character's
			// fields.
			this.text = this.text.Replace("[name]", c.Name).Replace("[race]", c.Race).Replace("[title]", c.Title).Replace("[class]", c.Profession);

			// Only the exact string "Male" gives "Sir"; any other gender gives "Milady".
			if (c.Gender == "Male")
				this.text = this.text.Replace("[gender]", "Sir");
			else
				this.text = this.text.Replace("[gender]", "Milady");

			// T1 and T2 are cut from the text after substitution, so they hold the filled-in
			// words.
			if (this.text.Contains("|"))
			{
				this.t1 = this.text.Substring(0, this.text.IndexOf('|'));

				if (this.text.IndexOf('|') + 1 < this.text.Length)
					this.t2 = this.text.Substring(this.text.IndexOf('|') + 1);
				else
					this.t2 = "";

				this.split = true;

				isint = Int32.TryParse(t1, out val1);
				isint = Int32.TryParse(t2, out val2);

				val = val1;
			}
			
			else
			{
				t1 = text;
				t2 = "";

				isint = Int32.TryParse(text, out val);

				val1 = val2 = val;

				split = false;
			}
		}

		#region Properties
		#region Text
		public string Text
		{
			get { return this.text; }
			set { this.text = value; }
		}
		#endregion Text

		#region T1
		public string T1
		{
			get { return this.t1; }
			set { this.t1 = value; }
		}
		#endregion T1

		#region T2
		public string T2
		{
			get { return this.t2; }
			set { this.t2 = value; }
		}
		#endregion T2

		#region Value
		public int Value
		{
			get { return this.val; }
			set { this.val = value; }
		}
		#endregion Value

		#region Value1
		public int Value1
		{
			get { return this.val1; }
			set { this.val1 = value; }
		}
		#endregion Value1

		#region Value2
		public int Value2
		{
			get { return this.val2; }
			set { this.val2 = value; }
		}
		#endregion Value2

		#region Confirm
		public bool Confirm
		{
			get { return this.confirm; }
			set { confirm = value; }
		}
		#endregion Confirm

		#region Split
		public bool Split
		{
			get { return this.split; }
			set { split = value; }
		}
		#endregion Split

		#endregion Properties
	}
	#endregion Class Clause

	#endregion Class Clause
}
