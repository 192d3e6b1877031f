using System;
using System.Collections.Generic;

/// <summary>
/// Helpers used across the simulator: a string tokenizer that splits on any of a set of
/// delimiter characters, byte stream reading into signed byte buffers, byte/char conversion,
/// and the observer pattern (IObserver, Observable).
/// </summary>
public class SupportClass
{
	/// <summary>
	/// Splits a string into tokens separated by any of the delimiter characters.
	/// Runs of delimiters are skipped, so no token is empty.
	/// </summary>
	public class Tokenizer
	{
		private readonly string source;
		private readonly string delimiters;
		private int position;

		public Tokenizer(string source, string delimiters)
		{
			this.source = source;
			this.delimiters = delimiters;
			this.position = 0;
		}

		private int SkipDelimiters(int pos)
		{
			while (pos < source.Length && delimiters.IndexOf(source[pos]) >= 0)
				pos++;
			return pos;
		}

		/// <returns> true if another token is left; consumes nothing. </returns>
		public bool HasMoreTokens()
		{
			return SkipDelimiters(position) < source.Length;
		}

		/// <returns> the next token. </returns>
		/// <throws> InvalidOperationException when no token is left. </throws>
		public string NextToken()
		{
			int start = SkipDelimiters(position);
			if (start >= source.Length)
				throw new InvalidOperationException("No more tokens.");
			int end = start;
			while (end < source.Length && delimiters.IndexOf(source[end]) < 0)
				end++;
			position = end;
			return source.Substring(start, end - start);
		}

		/// <returns> the number of tokens left, without consuming them. </returns>
		public int Count
		{
			get
			{
				int count = 0;
				int pos = SkipDelimiters(position);
				while (pos < source.Length)
				{
					count++;
					while (pos < source.Length && delimiters.IndexOf(source[pos]) < 0)
						pos++;
					pos = SkipDelimiters(pos);
				}
				return count;
			}
		}
	}

	/// <summary>
	/// Reads up to count bytes of a stream into target, starting at start.
	/// </summary>
	/// <returns> the number of bytes read, or -1 at the end of the stream. </returns>
	public static int ReadInput(System.IO.Stream sourceStream, sbyte[] target, int start, int count)
	{
		if (target.Length == 0)
			return 0;
		byte[] receiver = new byte[target.Length];
		int bytesRead = sourceStream.Read(receiver, start, count);
		if (bytesRead == 0)
			return -1;
		for (int i = start; i < start + bytesRead; i++)
			target[i] = (sbyte)receiver[i];
		return bytesRead;
	}

	/// <summary> Copies signed bytes bit for bit into bytes. </summary>
	public static byte[] ToByteArray(sbyte[] sbyteArray)
	{
		byte[] byteArray = new byte[sbyteArray.Length];
		Buffer.BlockCopy(sbyteArray, 0, byteArray, 0, sbyteArray.Length);
		return byteArray;
	}

	/// <summary> Decodes bytes as UTF-8 text. </summary>
	public static char[] ToCharArray(byte[] byteArray)
	{
		return System.Text.Encoding.UTF8.GetChars(byteArray);
	}

	/// <summary> An object that is told when an Observable it watches changes. </summary>
	public interface IObserver
	{
		void Update(Observable observed, object arg);
	}

	/// <summary> An object that observers can watch (the base of the simulation model). </summary>
	public class Observable
	{
	}
}
