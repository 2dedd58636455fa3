namespace AlraLio.ColorEnumerations
{
    /// <summary>
    /// An ISO 13655 measurement condition: M0 (no UV filter), M1 (D50 UV content), M2 (UV cut), M3 (polarized).
    /// </summary>
    public enum DeviceMeasurementCondition
    {
        M0,
        M1,
        M2,
        M3
    }
}
