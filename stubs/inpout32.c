/* Stand-in for the parallel port driver inpout32.dll and the three ports behind it; it is
 * not the driver. Built into libinpout32.so, which Mono loads for "inpout32.dll".
 *
 * LPT1, LPT2 and LPT3 have their data register at 0x378, 0x278 and 0x3BC and their status
 * register one above. Out32 latches a byte in a data register. A closed contact
 * (port, column, row) joins data line D(row-1) to the status line of its column; a status line
 * reads high unless a closed contact on it sits on a row whose data bit is 0. Bit 7 (Busy)
 * reads inverted, as on the hardware, and bits 0-2 read 0.
 *
 * The closed contacts are read at each status read from the file named by LPT_SWITCHES
 * (default "lpt-switches" in the working folder), one contact a line: "port column row",
 * e.g. "2 3 8". No file means all contacts open. */
#include <stdio.h>
#include <stdlib.h>

static const int dataRegisters[3] = { 0x378, 0x278, 0x3BC };
static int latchedData[3] = { 0xFF, 0xFF, 0xFF };
/* status bit of columns 1 to 5 */
static const int columnBits[6] = { 0, 3, 4, 5, 7, 6 };

static int portOf(int address)
{
	int p;
	for (p = 0; p < 3; p++)
		if (address == dataRegisters[p] || address == dataRegisters[p] + 1)
			return p;
	return -1;
}

short Inp32(int address)
{
	int p = portOf(address), lines = 0xF8, port, column, row;
	const char *name = getenv("LPT_SWITCHES");
	FILE *f;

	if (p < 0)
		return 0xFF;
	if (address == dataRegisters[p])
		return (short)latchedData[p];

	f = fopen(name ? name : "lpt-switches", "r");
	if (f) {
		while (fscanf(f, "%d %d %d", &port, &column, &row) == 3)
			if (port == p + 1 && column >= 1 && column <= 5 && row >= 1 && row <= 8
					&& !(latchedData[p] & (1 << (row - 1))))
				lines &= ~(1 << columnBits[column]);
		fclose(f);
	}
	return (short)(lines ^ 0x80);
}

void Out32(int address, int value)
{
	int p = portOf(address);
	if (p >= 0 && address == dataRegisters[p])
		latchedData[p] = value & 0xFF;
}
