/*
 * Smooths accelerometer readings with an exponential low-pass filter, moving each axis 0.1
 * (LowPassFilterFactor) of the way from its last filtered value toward the new sample.
 */
using UnityEngine;

public class CALVILIO_AcceleroMeter
{

	public float xFilt,yFilt,zFilt;
	public float LowPassFilterFactor=0.1f;

	public Vector3 LowPassFilter (Vector3 AccelValue)
	{
		xFilt = AccelValue.x * LowPassFilterFactor + xFilt * (1.0f - LowPassFilterFactor);
		yFilt = AccelValue.y * LowPassFilterFactor + yFilt * (1.0f - LowPassFilterFactor);
		zFilt = AccelValue.z * LowPassFilterFactor + zFilt * (1.0f - LowPassFilterFactor);
		return new Vector3 (xFilt, yFilt, zFilt);
	}
}
