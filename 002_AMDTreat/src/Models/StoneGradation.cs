/*
 * Describes one stone gradation by name, particle surface area and particle volume. Each setter
 * goes through the inherited ChangeAndNotify with its property name.
 */
namespace AMDTreat.Models
{
    public class StoneGradation : PropertyChangedBase
    {
        private string _name;
        private double _particleSurfaceArea;
        private double _particleVolume;
        public string Name
        {
            get { return _name; }
            set { ChangeAndNotify(ref _name, value, nameof(Name)); }
        }
        /// <summary>
        /// Surface area and volume are set separately. Neither is worked out from the other, and
        /// neither is checked for zero or negative values.
        /// </summary>
        public double ParticleSurfaceArea
        {
            get { return _particleSurfaceArea; }
            set { ChangeAndNotify(ref _particleSurfaceArea, value, nameof(ParticleSurfaceArea)); }
        }
        public double ParticleVolume
        {
            get { return _particleVolume; }
            set { ChangeAndNotify(ref _particleVolume, value, nameof(ParticleVolume)); }
        }
    }
}
