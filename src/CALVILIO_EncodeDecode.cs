/*
 * Scrambles a byte array reversibly and in place on the caller's array: encrypt reverses it, then
 * swaps each byte from position 29 onward with one from the front, and decrypt undoes those swaps
 * in reverse order before reversing again.
 */
using UnityEngine;

public class CALVILIO_EncodeDecode
{
	const int BYTES_TO_SKIP = 29;

	public static byte[] encrypt(byte[] array)
	{
		byte[] allBytes = reverseByteArray(array);
		int startIndex = BYTES_TO_SKIP;
		int length = array.Length;
		int endIndex2 = 0;
		// swap 
		for (int index = startIndex; index < length; index++) 
		{
			byte swap =  allBytes[endIndex2];
			allBytes[endIndex2]= allBytes[index];
			allBytes[index] = swap;
			endIndex2 = endIndex2 +1;
			
		}
		return allBytes;
	}

	public static byte[] decrypt(byte[] array)
	{
		
		int startIndex = BYTES_TO_SKIP;
		int endIndex = array.Length - 1;
		int startIndex2;
		startIndex2 = endIndex - startIndex;
		
		int index = endIndex;
		// For length 31 this swaps 30↔1 then 29↔0, the opposite order of encrypt.
		for (; startIndex2 >= 0; startIndex2--) // deycrpt based on rules
		{
			byte swap =  array[index];
			array[index]= array[ startIndex2];
			array[startIndex2] = swap;
			
			index = index -1;
		}
		// reverse it.
		byte[] allBytes =reverseByteArray(array);
		return allBytes;
	}

	static byte[] reverseByteArray(byte[] array)
	{
		if(array == null)
			return null;	
		for(int i = 0, j= array.Length - 1; j>i; j--, i++)
		{
			byte swapValue = array[j];
			array[j] = array[i];
			array[i] = swapValue;
			
		}
		return array;	
	}
}
