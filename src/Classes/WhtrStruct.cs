/*
 * Divides waist by height, keeping the age and gender given to the constructor so that Color can
 * choose a table and map the ratio to a hex color string.
 */
namespace BodyIndex.Classes {
	public class WhtrStruct {
		public readonly double Value;

		public string Color {
			get {
				string high = "#C74B46";
				string overweight = "#F4842D";
				string medium = "#EBBF21";
				string healthy = "#689F38";
				string low_health = "#3F9FE0";
				string white = "#5161BC";

				// Ages 15 and under share one table with no "#F4842D" step. This cut-off includes
				// 15, unlike the under-15 split in BfStruct.
				if (age <= 15) {
					if (Value >= 0.64)
						white = high;
					else if (Value >= 0.52) {
						white = medium;
					} else if (Value >= 0.46)
						white = healthy;
					else if (Value >= 0.34)
						white = low_health;
					return white;
				}

				// Example: waist 32 and height 64 give 0.5. At age 30 with gender 1 it fails 0.63,
				// 0.58 and 0.52, passes 0.43 and returns "#689F38".
				if (gender == 1) {
					if (Value >= 0.63)
						white = high;
					else if (Value >= 0.58)
						white = overweight;
					else if (Value >= 0.52)
						white = medium;
					else if (Value >= 0.43)
						white = healthy;
					else if (Value >= 0.34)
						white = low_health;
					return white;
				} else {
					if (Value >= 0.58)
						white = high;
					else if (Value >= 0.54)
						white = overweight;
					else if (Value >= 0.49)
						white = medium;
					else if (Value >= 0.42)
						white = healthy;
					else if (Value >= 0.34)
						white = low_health;
					return white;
				}
			}
		}

		int age;
		int gender;

		public WhtrStruct(int age, int gender, int waist, double height) {
			this.age = age;
			this.gender = gender;
			// Waist is an int but height is a double, so this is floating-point division.
			Value = waist / height;
		}
	}
}
