// Replacement for the BigDouble library (Big.BigDouble), with only Parse: a mantissa and a base-10
// exponent, so values past double's range hold.
using System;
using System.Globalization;

namespace Big {
	public struct BigDouble {
		public double Mantissa;
		public long Exponent;

		// Takes "250", "1.5e3" or "1e500"; the mantissa is kept between 1 and 10.
		public static BigDouble Parse(string value) {
			var parts = value.ToLowerInvariant().Split('e');
			var result = new BigDouble { Mantissa = double.Parse(parts[0], CultureInfo.InvariantCulture) };
			if (parts.Length > 1) result.Exponent = long.Parse(parts[1], CultureInfo.InvariantCulture);
			if (result.Mantissa != 0) {
				var shift = (int)Math.Floor(Math.Log10(Math.Abs(result.Mantissa)));
				result.Mantissa /= Math.Pow(10, shift);
				result.Exponent += shift;
			}
			return result;
		}
	}
}
