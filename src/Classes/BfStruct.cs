/*
 * Estimates body fat percentage from BMI, age and gender, splits body weight into fat and lean
 * parts, and maps the percentage to a hex color string. The constructor sets every value once. It
 * picks one of two linear formulas by age, derives Fat and Lean from the result, and stores age
 * and gender. The Color getter later uses those stored values to choose an age band and a gender
 * table. Color reads only fields that cannot change, so every call returns the same string.
 */
namespace BodyIndex.Classes {
	public class BfStruct {
		public readonly double Percentage;
		public readonly double Fat;
		public readonly double Lean;

		/// <summary>
		/// Kept only for Color. Gender 1 selects the first table in each age band, and any other
		/// value selects the second.
		/// </summary>
		private readonly int _gender;
		private readonly int _age;

		/// <summary>
		/// Walks the age bands from oldest to youngest, then checks thresholds within a band from
		/// highest to lowest, so the first threshold the percentage reaches wins. A percentage
		/// under the band's lowest threshold keeps the default "#5161BC".
		/// </summary>
		public string Color {
			get {
				string high = "#C74B46";
				string overweight = "#F4842D";
				string medium = "#EBBF21";
				string healthy = "#689F38";
				string low_health = "#3F9FE0";
				string white = "#5161BC";

				// The bands are 57 and over, 51–56, 45–50, 40–44, 35–39, 30–34, 25–29, 20–24,
				// 15–19 and under 15. Because this first test is strict, age 56 falls into the 51
				// band.
				if (_age > 56) {
					if (_gender == 1) {
						// Example: a percentage of 32.5 at age 60 with gender 1 fails 34, passes
						// 31 and returns "#F4842D".
						if (Percentage >= 34)
							white = high;
						else if (Percentage >= 31)
							white = overweight;
						else if (Percentage >= 26)
							white = medium;
						else if (Percentage >= 21)
							white = healthy;
						else if (Percentage >= 10)
							white = low_health;
						return white;
					} else {
						if (Percentage >= 40)
							white = high;
						else if (Percentage >= 37)
							white = overweight;
						else if (Percentage >= 32)
							white = medium;
						else if (Percentage >= 27)
							white = healthy;
						else if (Percentage >= 16)
							white = low_health;
						return white;
					}
				} else if (_age >= 51) {
					if (_gender == 1) {
						if (Percentage >= 33)
							white = high;
						else if (Percentage >= 31)
							white = overweight;
						else if (Percentage >= 25)
							white = medium;
						else if (Percentage >= 20)
							white = healthy;
						else if (Percentage >= 9)
							white = low_health;
						return white;
					} else {
						if (Percentage >= 39)
							white = high;
						else if (Percentage >= 36)
							white = overweight;
						else if (Percentage >= 31)
							white = medium;
						else if (Percentage >= 26)
							white = healthy;
						else if (Percentage >= 16)
							white = low_health;
						return white;
					}
				} else if (_age >= 45) {
					if (_gender == 1) {
						if (Percentage >= 31)
							white = high;
						else if (Percentage >= 29)
							white = overweight;
						else if (Percentage >= 23)
							white = medium;
						else if (Percentage >= 17)
							white = healthy;
						else if (Percentage >= 8)
							white = low_health;
						return white;
					} else {
						if (Percentage >= 38)
							white = high;
						else if (Percentage >= 36)
							white = overweight;
						else if (Percentage >= 30)
							white = medium;
						else if (Percentage >= 24)
							white = healthy;
						else if (Percentage >= 15)
							white = low_health;
						return white;
					}
				} else if (_age >= 40) {
					if (_gender == 1) {
						if (Percentage >= 30)
							white = high;
						else if (Percentage >= 27)
							white = overweight;
						else if (Percentage >= 22)
							white = medium;
						else if (Percentage >= 16)
							white = healthy;
						else if (Percentage >= 7)
							white = low_health;
						return white;
					} else {
						if (Percentage >= 38)
							white = high;
						else if (Percentage >= 35)
							white = overweight;
						else if (Percentage >= 28)
							white = medium;
						else if (Percentage >= 23)
							white = healthy;
						else if (Percentage >= 14)
							white = low_health;
						return white;
					}
				} else if (_age >= 35) {
					if (_gender == 1) {
						if (Percentage >= 29)
							white = high;
						else if (Percentage >= 26)
							white = overweight;
						else if (Percentage >= 20)
							white = medium;
						else if (Percentage >= 15)
							white = healthy;
						else if (Percentage >= 6)
							white = low_health;
						return white;
					} else {
						if (Percentage >= 37)
							white = high;
						else if (Percentage >= 34)
							white = overweight;
						else if (Percentage >= 27)
							white = medium;
						else if (Percentage >= 22)
							white = healthy;
						else if (Percentage >= 14)
							white = low_health;
						return white;
					}
				} else if (_age >= 30) {
					// Example: age 30, gender 1 and BMI 25 give 20.7 in the constructor, which
					// fails 28 and 25, passes 17 and returns "#EBBF21".
					if (_gender == 1) {
						if (Percentage >= 28)
							white = high;
						else if (Percentage >= 25)
							white = overweight;
						else if (Percentage >= 17)
							white = medium;
						else if (Percentage >= 13)
							white = healthy;
						else if (Percentage >= 5)
							white = low_health;
						return white;
					} else {
						if (Percentage >= 36)
							white = high;
						else if (Percentage >= 33)
							white = overweight;
						else if (Percentage >= 26)
							white = medium;
						else if (Percentage >= 21)
							white = healthy;
						else if (Percentage >= 13)
							white = low_health;
						return white;
					}
				} else if (_age >= 25) {
					if (_gender == 1) {
						if (Percentage >= 27)
							white = high;
						else if (Percentage >= 23)
							white = overweight;
						else if (Percentage >= 16)
							white = medium;
						else if (Percentage >= 11)
							white = healthy;
						else if (Percentage >= 4)
							white = low_health;
						return white;
					} else {
						if (Percentage >= 36)
							white = high;
						else if (Percentage >= 31)
							white = overweight;
						else if (Percentage >= 25)
							white = medium;
						else if (Percentage >= 20)
							white = healthy;
						else if (Percentage >= 13)
							white = low_health;
						return white;
					}
				} else if (_age >= 20) {
					if (_gender == 1) {
						if (Percentage >= 26)
							white = high;
						else if (Percentage >= 21)
							white = overweight;
						else if (Percentage >= 15)
							white = medium;
						else if (Percentage >= 10)
							white = healthy;
						else if (Percentage >= 3)
							white = low_health;
						return white;
					} else {
						if (Percentage >= 35)
							white = high;
						else if (Percentage >= 30)
							white = overweight;
						else if (Percentage >= 24)
							white = medium;
						else if (Percentage >= 19)
							white = healthy;
						else if (Percentage >= 12)
							white = low_health;
						return white;
					}
				} else if (_age >= 15) {
					if (_gender == 1) {
						if (Percentage >= 25)
							white = high;
						else if (Percentage >= 21)
							white = overweight;
						else if (Percentage >= 14)
							white = medium;
						else if (Percentage >= 8)
							white = healthy;
						else if (Percentage >= 2)
							white = low_health;
						return white;
					} else {
						if (Percentage >= 35)
							white = high;
						else if (Percentage >= 30)
							white = overweight;
						else if (Percentage >= 23)
							white = medium;
						else if (Percentage >= 18)
							white = healthy;
						else if (Percentage >= 11)
							white = low_health;
						return white;
					}
				} else {
					// The under-15 tables have only four steps and no "#F4842D" step, so a high
					// percentage goes straight from "#EBBF21" to "#C74B46".
					if (_gender == 1) {
						if (Percentage >= 33)
							white = high;
						else if (Percentage >= 29)
							white = medium;
						else if (Percentage >= 12)
							white = healthy;
						else if (Percentage >= 10)
							white = low_health;
						return white;
					} else {
						// Example: age 10, gender 0 and BMI 18 give 21.58, which fails 22, passes
						// 19 and returns "#EBBF21".
						if (Percentage >= 22)
							white = high;
						else if (Percentage >= 19)
							white = medium;
						else if (Percentage >= 16)
							white = healthy;
						else if (Percentage >= 14)
							white = low_health;
						return white;
					}
				}
			}
		}

		/// <summary>
		/// Weight is only scaled by the percentage, so Fat and Lean come out in whatever unit
		/// weight is given in.
		/// </summary>
		public BfStruct(int age, int gender, double weight, double bmi) {
			_age = age;
			_gender = gender;

			// This age-15 split matches the split between the last two bands in Color, so a
			// percentage from the child formula is always graded by an under-15 table.
			if (age < 15) {
				// Here age lowers the result and gender 1 subtracts 3.6. For example, age 10,
				// gender 0 and BMI 18 give 27.18 - 7 + 1.4 = 21.58.
				Percentage = 1.51 * bmi - 0.7 * age - 3.6 * gender + 1.4;
			} else {
				// Here age raises the result and gender 1 subtracts 10.8. For example, age 30,
				// gender 1 and BMI 25 give 30 + 6.9 - 10.8 - 5.4 = 20.7.
				Percentage = 1.2 * bmi + 0.23 * age - 10.8 * gender - 5.4;
			}

			// Nothing clamps the percentage, so a negative or over-100 result gives a negative Fat
			// or Lean. Fat and Lean add back up to weight, up to rounding: 20.7 with weight 80
			// gives 16.56 and 63.44.
			Fat = Percentage * 0.01 * weight;
			Lean = (1 - Percentage * 0.01) * weight;
		}
	}
}
