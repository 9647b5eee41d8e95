/*
 * Pairs a decimal amount with any object value in public fields.
 */
namespace valdatra {
	internal sealed class AmountEntry {
		public decimal Amount;
		public object Value;

		public AmountEntry(decimal amount, object value) {
			Amount = amount;
			Value = value;
		}
	}
}
