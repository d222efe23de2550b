/*
 * Computes a value from an integer weight and a height, scaled by 703, and Color grades it with
 * strict greater-than thresholds, keeping "#5161BC" at or below 15.99.
 */
namespace BodyIndex.Classes {
	public class BmiStruct {
		public readonly double Value;

		public string Color {
			get {
				string white = "#5161BC";
				if (Value > 34.99) {
					white = "#C74B46";
				} else if (Value > 29.99)
					white = "#F4842D";
				else if (Value > 24.99)
					white = "#EBBF21";
				else if (Value > 18.49)
					white = "#689F38";
				else if (Value > 15.99)
					white = "#3F9FE0";
				return white;
			}
		}

		public BmiStruct(int weight, double height) {
			// Example: weight 150 and height 65 give 150 / 4225 * 703 ≈ 24.96, which Color grades
			// "#689F38".
			Value = weight / (height * height) * 703;
		}
	}
}
