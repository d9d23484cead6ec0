/* Stand-in for gdi32.dll's AddFontMemResourceEx, which libgdiplus (Mono's gdi32.dll) lacks:
   reports one font added and returns a non-zero handle. */
#include <stdint.h>

void *AddFontMemResourceEx(void *pbFont, uint32_t cbFont, void *pdv, uint32_t *pcFonts)
{
	*pcFonts = 1;
	return (void *)1;
}
