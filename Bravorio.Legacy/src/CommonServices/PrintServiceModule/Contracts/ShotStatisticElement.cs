/*
 * Pairs a shot value with how many times it occurred; equality and hashing look at Value only.
 */
namespace Bravorio.Legacy.CommonServices.PrintServiceModule.Contracts
{
    public class ShotStatisticElement
    {
        public ShotStatisticElement(double value, int quantity)
        {
            Value = value;
            Quantity = quantity;
        }

        public double Value { get; set; }
        public int Quantity { get; set; }

        /// <summary>
        /// Quantity is ignored and doubles are compared exactly, so 9.5 with 3 equals 9.5 with 7,
        /// and a hash set keeps one element per Value.
        /// </summary>
        public override bool Equals(object obj)
        {
            var element = obj as ShotStatisticElement;
            if (element != null && Value == element.Value)
            {
                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }
    }
}
