/* Stand-in for the two timer-resolution functions of Windows' ntdll.dll, which this machine lacks. */

static int currentResolution = 156250; /* 15.625 ms, in 100-nanosecond units */

int NtSetTimerResolution(int desiredResolution, int setResolution, int *current)
{
	if (setResolution) {
		currentResolution = desiredResolution;
	}
	*current = currentResolution;
	return 0;
}

int NtQueryTimerResolution(int *minimumResolution, int *maximumResolution, int *current)
{
	*minimumResolution = 156250;
	*maximumResolution = 5000;
	*current = currentResolution;
	return 0;
}
