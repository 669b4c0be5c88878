/*
 * Holds a tax's name, float value and enabled flag, all publicly settable.
 */
namespace CYLERIA.Utils.Quoting
{
    public class TaxSettings
    {
        public string Name { get; set; }

        public float Value { get; set; }

        public bool Enabled { get; set; }

        /// <summary>
        /// New instances start disabled and unnamed, yet already carry a value of 0.13.
        /// </summary>
        public TaxSettings()
        {
            this.Name = "";
            this.Value = 0.13f;
            this.Enabled = false;
        }
    }
}
