/*
 * Pins the index formulas and colour bands. It checks worked examples and inputs built to land on
 * each band's lower edge. The BMI and CI tests work back from the wanted value to a height for
 * weight 100. The WHtR tests use height 100, and the body-fat tests pass the BMI directly. Each
 * expected colour is compared as its exact string.
 */
using System;
using BodyIndex.Classes;
using Xunit;

// The formulas and colour bands of src/Classes; each band at its lower edge.
public class RuleTests {
	[Fact]
	public void WorkedExamplesAndTheUnder15Formula() {
		Assert.Equal(21.5, new BmiStruct(150, 70).Value, 1);
		Assert.Equal(12.1, new CiStruct(150, 70).Value, 1);
		Assert.Equal(0.46, new WhtrStruct(30, 1, 32, 70).Value, 2);
		var bf = new BfStruct(30, 1, 80, 25);
		// Fat is weight times the percentage, 80 × 20.7 % = 16.56, and lean is the rest, 63.44.
		Assert.Equal(new[] { 20.7, 16.56, 63.44 }, new[] { bf.Percentage, bf.Fat, bf.Lean }, (a, b) => Math.Abs(a - b) < 1e-9);
		// Ages 15 and 14 give different percentages at the same BMI, so the formula changes below
		// 15.
		Assert.Equal(17.25, new BfStruct(15, 1, 80, 25).Percentage, 9);
		Assert.Equal(25.75, new BfStruct(14, 1, 80, 25).Percentage, 9);
	}

	[Theory]
	[InlineData(35, "#C74B46")]
	[InlineData(30, "#F4842D")]
	[InlineData(25, "#EBBF21")]
	[InlineData(18.5, "#689F38")]
	[InlineData(16, "#3F9FE0")]
	[InlineData(15.9, "#5161BC")]
	public void BmiBands(double bmi, string color) {
		// A height of sqrt(70300 / bmi) makes 703 × 100 / height² equal the wanted BMI; for 35,
		// the height is about 44.8.
		Assert.Equal(color, new BmiStruct(100, Math.Sqrt(70300 / bmi)).Color);
	}

	[Theory]
	[InlineData(20.5, "#C74B46")]
	[InlineData(17.5, "#F4842D")]
	[InlineData(15, "#EBBF21")]
	[InlineData(11, "#689F38")]
	[InlineData(9.5, "#3F9FE0")]
	[InlineData(9.4, "#5161BC")]
	public void CiBands(double ci, string color) {
		// 45.3592 kg is 100 lb, and dividing by 0.0254 turns metres into inches. This height
		// therefore gives the wanted CI in kg/m³, as 150 lb at 70 in gives 12.1.
		Assert.Equal(color, new CiStruct(100, Math.Cbrt(45.3592 / ci) / 0.0254).Color);
	}

	// Height 100, so the waist is the ratio in hundredths; 15 and under take one table for both sexes.
	[Theory]
	[InlineData(15, 1, 64, "#C74B46")]
	[InlineData(15, 1, 58, "#EBBF21")]
	[InlineData(15, 1, 46, "#689F38")]
	[InlineData(15, 1, 34, "#3F9FE0")]
	[InlineData(15, 1, 33, "#5161BC")]
	[InlineData(16, 1, 63, "#C74B46")]
	[InlineData(16, 1, 58, "#F4842D")]
	[InlineData(16, 1, 52, "#EBBF21")]
	[InlineData(16, 1, 43, "#689F38")]
	[InlineData(16, 1, 34, "#3F9FE0")]
	[InlineData(16, 0, 58, "#C74B46")]
	[InlineData(16, 0, 54, "#F4842D")]
	[InlineData(16, 0, 49, "#EBBF21")]
	[InlineData(16, 0, 42, "#689F38")]
	[InlineData(16, 0, 34, "#3F9FE0")]
	[InlineData(16, 0, 33, "#5161BC")]
	public void WhtrBands(int age, int gender, int waist, string color) {
		Assert.Equal(color, new WhtrStruct(age, gender, waist, 100).Color);
	}

	// Each pair of ages stands either side of a bracket's edge, one sex a pair in turn.
	[Theory]
	[InlineData(57, 1, 30.4, "#F4842D")]
	[InlineData(56, 1, 30.4, "#C74B46")]
	[InlineData(51, 0, 26.7, "#F4842D")]
	[InlineData(50, 0, 26.7, "#C74B46")]
	[InlineData(45, 1, 30.2, "#F4842D")]
	[InlineData(44, 1, 30.2, "#C74B46")]
	[InlineData(40, 0, 20.0, "#689F38")]
	[InlineData(39, 0, 20.0, "#EBBF21")]
	[InlineData(35, 1, 27.9, "#EBBF21")]
	[InlineData(34, 1, 27.9, "#F4842D")]
	[InlineData(30, 0, 24.9, "#EBBF21")]
	[InlineData(29, 0, 24.9, "#F4842D")]
	[InlineData(25, 1, 21.5, "#689F38")]
	[InlineData(24, 1, 21.5, "#EBBF21")]
	[InlineData(20, 0, 20.1, "#689F38")]
	[InlineData(19, 0, 20.1, "#EBBF21")]
	[InlineData(15, 1, 22.4, "#EBBF21")]
	[InlineData(14, 1, 22.4, "#689F38")]
	[InlineData(57, 0, 30.0, "#C74B46")]
	[InlineData(14, 0, 20.0, "#EBBF21")]
	[InlineData(14, 1, 15.2, "#3F9FE0")]
	[InlineData(40, 1, 18.0, "#3F9FE0")]
	[InlineData(40, 1, 11.0, "#5161BC")]
	public void BodyFatBands(int age, int gender, double bmi, string color) {
		// Weight 100 with the BMI given directly puts each case exactly on the stated band edge.
		Assert.Equal(color, new BfStruct(age, gender, 100, bmi).Color);
	}
}
