namespace QuanoVio.Interface.DataType.IPS
{
    /// <summary>
    /// The planes a CT volume is resliced along. Each value plus 10 is the ScreenCaptureType of a
    /// screenshot of that view (Transverse: ResliceAxial, and so on).
    /// </summary>
    public enum VisResliceType
    {
        Transverse = 2,
        Coronal = 3,
        Sagittal = 4,
    }
}
