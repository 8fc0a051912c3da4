/*
 * Stand-in for the phone's coredll.dll and aygshell.dll (Windows Mobile), built as
 * libcoredll.so and mapped by stubs/App.config. It holds exactly the functions that
 * frmChimeSetup imports. Nothing plays or vibrates: each call writes one line to stderr
 * saying what was asked. The volume is kept here, so get returns the last value set.
 */
#include <stdio.h>
#include <stdint.h>

static int32_t volume;

int PlaySound(const char *sound, void *hmod, int flags)
{
	fprintf(stderr, "PlaySound: %s flags %d\n", sound ? sound : "(null)", flags);
	return 1;
}

int waveOutGetVolume(void *device, int32_t *value)
{
	*value = volume;
	fprintf(stderr, "waveOutGetVolume: 0x%08X\n", (uint32_t) volume);
	return 0;
}

int waveOutSetVolume(void *device, int32_t value)
{
	volume = value;
	fprintf(stderr, "waveOutSetVolume: 0x%08X\n", (uint32_t) value);
	return 0;
}

int Vibrate(int cvn, void *rgvn, int repeat, uint32_t timeout)
{
	fprintf(stderr, "Vibrate: on\n");
	return 0;
}

int VibrateStop(void)
{
	fprintf(stderr, "Vibrate: off\n");
	return 0;
}
