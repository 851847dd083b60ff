using GalaSoft.MvvmLight;

namespace DravaFen.Features.Rayfin
{
    /// <summary>
    /// A zoom lens as the camera reports it: its speeds and its focus offsets.
    /// </summary>
    public class ZoomLensVM : ObservableObject
    {
        private double speedMul = 1;
        private int maxSpeed;
        private double backfocus;
        private double sensorOffset;

        /// <summary>
        /// The zoom speed, in percent of MaxSpeed, that one step moves.
        /// </summary>
        public int MaxSpeed
        {
            get => maxSpeed;
            set => Set(ref maxSpeed, value);
        }

        /// <summary>
        /// The lens's back focus distance.
        /// </summary>
        public double Backfocus
        {
            get => backfocus;
            set => Set(ref backfocus, value);
        }

        /// <summary>
        /// The offset between the lens mount and the sensor, added to the back focus.
        /// </summary>
        public double SensorOffset
        {
            get => sensorOffset;
            set => Set(ref sensorOffset, value);
        }

        /// <summary>
        /// Sets the multiplier that a zoom step is scaled by.
        /// </summary>
        public void SetSpeedMul(double value) => Set(nameof(GetSpeedMul), ref speedMul, value);

        /// <summary>
        /// Gets the multiplier that a zoom step is scaled by.
        /// </summary>
        public double GetSpeedMul() => speedMul;
    }
}
