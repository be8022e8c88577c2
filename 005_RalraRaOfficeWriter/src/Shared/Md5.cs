/*
 * Holds a hash state of four 32-bit words, a 64-bit bit count and a 64-byte staging buffer. update
 * copies incoming bytes into the buffer or takes them straight from the caller's array, and calls
 * transform once per complete 64-byte block. transform mixes the block into state. MD5Digest turns
 * the current state words into 16 bytes, lowest byte first.
 */
namespace RalraRa.OfficeWriter.Shared
{
	sealed internal class MD5
	{
		private readonly int[] state;
		/// <summary>
		/// count[0] holds the low 32 bits of the total number of bits fed in, and count[1] holds
		/// the high 32 bits.
		/// </summary>
		private readonly int[] count;
		/// <summary>
		/// Holds the bytes of a block that is not yet full, carried over between update calls.
		/// </summary>
		private readonly sbyte[] tempBuffer;

		public MD5()
		{
			state = new int[4];
			count = new int[2];
			tempBuffer = new sbyte[64];

			// unchecked is needed because these literals exceed int.MaxValue. Each new instance
			// starts from the same words.
			state[0] = (unchecked((int) (0x67452301)));
			state[1] = (unchecked((int) (0xefcdab89)));
			state[2] = (unchecked((int) (0x98badcfe)));
			state[3] = (unchecked((int) (0x10325476)));
			count[0] = 0;
			count[1] = 0;
		}

		private static int calc(int a, int b, int c)
		{
			// Rotates a left by c bits and then adds b. URShift is a logical shift, so sign bits
			// do not smear into the low bits the rotation brings round.
			return ((a << c) | SupportClass.URShift(a, (32 - c))) + b;
        }

		private void transform(sbyte[] buffer, int shift)
		{
			int a = state[0], b = state[1], c = state[2], d = state[3];
			int[] x = new int[16];

			int cnt = 0;
			for (int i = 0; i < 64; i += 4)
			{
				// Assembles 16 words from the 64 bytes at shift, little-endian: byte i+shift
				// becomes the lowest byte. The & 0xff stops negative sbytes from sign-extending.
				x[cnt] = ((buffer[i + shift] & 0xff) | ((buffer[i + 1 + shift] & 0xff) << 8) | ((buffer[i + 2 + shift] & 0xff) << 16) | ((buffer[i + 3 + shift] & 0xff) << 24));
				cnt++;
			}

			// There are four groups of 16 steps. Each group uses its own boolean mix of the other
			// three words and its own set of four rotate amounts. In every group each of the 16
			// input words is used once, in a different order.
			a = calc(a + ((b & c) | (~b & d)) + x[0] + unchecked((int) (0xd76aa478)), b, 7); 
			d = calc(d + ((a & b) | (~a & c)) + x[1] + unchecked((int) (0xe8c7b756)), a, 12); 
			c = calc(c + ((d & a) | (~d & b)) + x[2] + unchecked((int) (0x242070db)), d, 17); 
			b = calc(b + ((c & d) | (~c & a)) + x[3] + unchecked((int) (0xc1bdceee)), c, 22);
			a = calc(a + ((b & c) | (~b & d)) + x[4] + unchecked((int) (0xf57c0faf)), b, 7); 
			d = calc(d + ((a & b) | (~a & c)) + x[5] + unchecked((int) (0x4787c62a)), a, 12); 
			c = calc(c + ((d & a) | (~d & b)) + x[6] + unchecked((int) (0xa8304613)), d, 17); 
			b = calc(b + ((c & d) | (~c & a)) + x[7] + unchecked((int) (0xfd469501)), c, 22);
			a = calc(a + ((b & c) | (~b & d)) + x[8] + unchecked((int) (0x698098d8)), b, 7); 
			d = calc(d + ((a & b) | (~a & c)) + x[9] + unchecked((int) (0x8b44f7af)), a, 12); 
			c = calc(c + ((d & a) | (~d & b)) + x[10] + unchecked((int) (0xffff5bb1)), d, 17); 
			b = calc(b + ((c & d) | (~c & a)) + x[11] + unchecked((int) (0x895cd7be)), c, 22);
			a = calc(a + ((b & c) | (~b & d)) + x[12] + unchecked((int) (0x6b901122)), b, 7); 
			d = calc(d + ((a & b) | (~a & c)) + x[13] + unchecked((int) (0xfd987193)), a, 12);
			c = calc(c + ((d & a) | (~d & b)) + x[14] + unchecked((int) (0xa679438e)), d, 17); 
			b = calc(b + ((c & d) | (~c & a)) + x[15] + unchecked((int) (0x49b40821)), c, 22);

			a = calc(a + ((b & d) | (c & ~d)) + x[1] + unchecked((int) (0xf61e2562)), b, 5);  
			d = calc(d + ((a & c) | (b & ~c)) + x[6] + unchecked((int) (0xc040b340)), a, 9);  
			c = calc(c + ((d & b) | (a & ~b)) + x[11] + unchecked((int) (0x265e5a51)), d, 14);  
			b = calc(b + ((c & a) | (d & ~a)) + x[0] + unchecked((int) (0xe9b6c7aa)), c, 20); 
			a = calc(a + ((b & d) | (c & ~d)) + x[5] + unchecked((int) (0xd62f105d)), b, 5);  
			d = calc(d + ((a & c) | (b & ~c)) + x[10] + unchecked((int) (0x02441453)), a, 9);  
			c = calc(c + ((d & b) | (a & ~b)) + x[15] + unchecked((int) (0xd8a1e681)), d, 14);  
			b = calc(b + ((c & a) | (d & ~a)) + x[4] + unchecked((int) (0xe7d3fbc8)), c, 20); 
			a = calc(a + ((b & d) | (c & ~d)) + x[9] + unchecked((int) (0x21e1cde6)), b, 5);  
			d = calc(d + ((a & c) | (b & ~c)) + x[14] + unchecked((int) (0xc33707d6)), a, 9);  
			c = calc(c + ((d & b) | (a & ~b)) + x[3] + unchecked((int) (0xf4d50d87)), d, 14);  
			b = calc(b + ((c & a) | (d & ~a)) + x[8] + unchecked((int) (0x455a14ed)), c, 20); 
			a = calc(a + ((b & d) | (c & ~d)) + x[13] + unchecked((int) (0xa9e3e905)), b, 5); 
			d = calc(d + ((a & c) | (b & ~c)) + x[2] + unchecked((int) (0xfcefa3f8)), a, 9);  
			c = calc(c + ((d & b) | (a & ~b)) + x[7] + unchecked((int) (0x676f02d9)), d, 14);  
			b = calc(b + ((c & a) | (d & ~a)) + x[12] + unchecked((int) (0x8d2a4c8a)), c, 20);

			a = calc(a + (b ^ c ^ d) + x[5] + unchecked((int) (0xfffa3942)), b, 4);  
			d = calc(d + (a ^ b ^ c) + x[8] + unchecked((int) (0x8771f681)), a, 11);  
			c = calc(c + (d ^ a ^ b) + x[11] + unchecked((int) (0x6d9d6122)), d, 16);  
			b = calc(b + (c ^ d ^ a) + x[14] + unchecked((int) (0xfde5380c)), c, 23);  
			a = calc(a + (b ^ c ^ d) + x[1] + unchecked((int) (0xa4beea44)), b, 4);  
			d = calc(d + (a ^ b ^ c) + x[4] + unchecked((int) (0x4bdecfa9)), a, 11);  
			c = calc(c + (d ^ a ^ b) + x[7] + unchecked((int) (0xf6bb4b60)), d, 16);  
			b = calc(b + (c ^ d ^ a) + x[10] + unchecked((int) (0xbebfbc70)), c, 23);  
			a = calc(a + (b ^ c ^ d) + x[13] + unchecked((int) (0x289b7ec6)), b, 4);  
			d = calc(d + (a ^ b ^ c) + x[0] + unchecked((int) (0xeaa127fa)), a, 11);  
			c = calc(c + (d ^ a ^ b) + x[3] + unchecked((int) (0xd4ef3085)), d, 16);  
			b = calc(b + (c ^ d ^ a) + x[6] + unchecked((int) (0x04881d05)), c, 23); 
			a = calc(a + (b ^ c ^ d) + x[9] + unchecked((int) (0xd9d4d039)), b, 4);  
			d = calc(d + (a ^ b ^ c) + x[12] + unchecked((int) (0xe6db99e5)), a, 11);  
			c = calc(c + (d ^ a ^ b) + x[15] + unchecked((int) (0x1fa27cf8)), d, 16);  
			b = calc(b + (c ^ d ^ a) + x[2] + unchecked((int) (0xc4ac5665)), c, 23);  

			a = calc(a + (c ^ (b | ~d)) + x[0] + unchecked((int) (0xf4292244)), b, 6);  
			d = calc(d + (b ^ (a | ~c)) + x[7] + unchecked((int) (0x432aff97)), a, 10);  
			c = calc(c + (a ^ (d | ~b)) + x[14] + unchecked((int) (0xab9423a7)), d, 15);  
			b = calc(b + (d ^ (c | ~a)) + x[5] + unchecked((int) (0xfc93a039)), c, 21);  
			a = calc(a + (c ^ (b | ~d)) + x[12] + unchecked((int) (0x655b59c3)), b, 6);  
			d = calc(d + (b ^ (a | ~c)) + x[3] + unchecked((int) (0x8f0ccc92)), a, 10);  
			c = calc(c + (a ^ (d | ~b)) + x[10] + unchecked((int) (0xffeff47d)), d, 15);  
			b = calc(b + (d ^ (c | ~a)) + x[1] + unchecked((int) (0x85845dd1)), c, 21); 
			a = calc(a + (c ^ (b | ~d)) + x[8] + unchecked((int) (0x6fa87e4f)), b, 6);  
			d = calc(d + (b ^ (a | ~c)) + x[15] + unchecked((int) (0xfe2ce6e0)), a, 10);  
			c = calc(c + (a ^ (d | ~b)) + x[6] + unchecked((int) (0xa3014314)), d, 15);  
			b = calc(b + (d ^ (c | ~a)) + x[13] + unchecked((int) (0x4e0811a1)), c, 21);
			a = calc(a + (c ^ (b | ~d)) + x[4] + unchecked((int) (0xf7537e82)), b, 6); 
			d = calc(d + (b ^ (a | ~c)) + x[11] + unchecked((int) (0xbd3af235)), a, 10);
			c = calc(c + (a ^ (d | ~b)) + x[2] + unchecked((int) (0x2ad7d2bb)), d, 15);
			b = calc(b + (d ^ (c | ~a)) + x[9] + unchecked((int) (0xeb86d391)), c, 21); 

			// The result is added to the previous state rather than replacing it, so every block
			// depends on all earlier blocks.
			state[0] += a;
			state[1] += b;
			state[2] += c;
			state[3] += d;
		}

		public void update(sbyte[] buffer, int length)
		{
			if (length > buffer.Length)
			{
				// no overrun buffer over flow
				length = buffer.Length;
			}

			// Gives the number of bytes already staged in tempBuffer. For example, after 70 bytes
			// count[0] is 560, and 560>>>3 & 63 gives 6.
			int index = (SupportClass.URShift(count[0], 3) & 0x3f);

			// If the unsigned addition wraps, the new low word ends up smaller than the amount
			// added. The carry then goes into the high word.
			if ((count[0] += (length << 3)) < (length << 3))
			{
				count[1]++;
			}
			// Adds the top three bits of length that length << 3 shifted out of the low word.
			count[1] += SupportClass.URShift(length, 29);

			// partLen is the number of bytes still needed to complete the staged block.
			int partLen = 64 - index;

			int i = 0;
			if (length >= partLen)
			{
				for (int cnt = 0; cnt < partLen; cnt++)
				{
					tempBuffer[cnt + index] = buffer[cnt];
				}
				transform(tempBuffer, 0);
				// Whole blocks that follow are hashed straight from the caller's array, without
				// copying. For example, index 6 and length 200 give partLen 58, blocks at 58 and
				// 122, and then leftovers from 186.
				for (i = partLen; i + 63 < length; i += 64)
				{
					transform(buffer, i);
				}
				index = 0;
			}
			else
			{
				i = 0;
			}

			// Leftover bytes are staged starting at index, which is 0 once a block was completed.
			// In the example above, bytes 186 to 199 go to tempBuffer[0..13].
			if (i < length)
			{
				int start = i;
				for (; i < length; i++)
				{
					tempBuffer[(index + i) - start] = buffer[i];
				}
			}
		}

		public sbyte[] MD5Digest
		{
			get
			{
				// Writes state[0] to state[3] in order, each one least significant byte first.
				sbyte[] digest = new sbyte[16];
				for (int i = 0, j = 0; i < 4; i++, j += 4)
				{
					digest[j] = (sbyte)(state[i] & 0xff);
					digest[j + 1] = (sbyte)(SupportClass.URShift(state[i], 8) & 0xff);
					digest[j + 2] = (sbyte)(SupportClass.URShift(state[i], 16) & 0xff);
					digest[j + 3] = (sbyte)(SupportClass.URShift(state[i], 24) & 0xff);
				}
				return digest;
			}
		}
	}
}
