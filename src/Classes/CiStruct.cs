/*
 * Computes weight times 0.453592 divided by the cube of height times 0.0254, and Color grades the
 * result with strict thresholds, keeping "#5161BC" at or below 9.49.
 */
using System;
namespace BodyIndex.Classes {
	public class CiStruct {
		public readonly double Value;

		public string Color {
			get {
				string white = "#5161BC";
				if (Value > 20.49) {
					white = "#C74B46";
				} else if (Value > 17.49)
					white = "#F4842D";
				else if (Value > 14.99)
					white = "#EBBF21";
				else if (Value > 10.99)
					white = "#689F38";
				else if (Value > 9.49)
					white = "#3F9FE0";
				return white;
			}
		}

		public CiStruct(int weight, double height) {
			// Example: weight 150 and height 65 give about 68.04 / 4.500 ≈ 15.12, which Color
			// grades "#EBBF21".
			Value = weight * 0.453592 / Math.Pow(height * 0.0254, 3);
		}
	}
}
