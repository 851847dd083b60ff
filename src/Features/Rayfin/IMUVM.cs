/*
 * Bindable IMU state: whether the orientation is horizontal, and a zero value that may be null.
 * Commands are provided to reset, to zero, and to switch to horizontal or vertical, with a REST
 * helper held for them.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;

namespace DravaFen.Features.Rayfin
{
    public class IMUVM : ObservableObject
    {
        public bool IsHorizontalOrientation => isHorizontalOrientation;
        public RelayCommand ResetIMUCmd { get; }
        public string? IMUZero => imuZero;
        public RelayCommand VerticalCmd { get; }
        public RelayCommand IMUZeroCmd { get; }
        public RelayCommand HorizontalCmd { get; }
        private readonly RestHelper restHelper;

        private bool isHorizontalOrientation;

        private RelayCommand? resetIMUCmd;
        private string? imuZero;

        private RelayCommand? horizontalCmd;
        private RelayCommand? verticalCmd;
        private RelayCommand? imuZeroCmd;
    }
}
