/*
 * Compares every pair of rows by the integer in column 2 and returns the paixus field.
 */
using UnityEngine;

public class Paixu
{
	private string[,] paixus;
	//排序
	public string[,] Paixus(string[,] _arrays)
	{
		for(int i = 0;i <_arrays.GetLength(0);i++)
		{
			for(int j = 0;j <_arrays.GetLength(0);j++)
			{
				if(int.Parse(_arrays[i,2])<int.Parse(_arrays[j,2])&&i<j)
				{
					
				}
			}
		}
		return paixus;
	}
	
}
