/* Stands in for Windows' gdi32.dll outside Windows: only AddFontMemResourceEx, which the installer calls.
   It loads no font into any system; it counts the fonts in the buffer, as its caller needs. */
#include <stdint.h>
#include <string.h>

static uintptr_t last_handle;

void *AddFontMemResourceEx(const unsigned char *pbFont, uint32_t cbFont, void *pdv, uint32_t *pcFonts)
{
    uint32_t fonts = 0;
    (void)pdv;
    if (pbFont != NULL && cbFont >= 12)
    {
        if (memcmp(pbFont, "\0\1\0\0", 4) == 0 || memcmp(pbFont, "OTTO", 4) == 0 || memcmp(pbFont, "true", 4) == 0)
            fonts = 1;
        else if (memcmp(pbFont, "ttcf", 4) == 0)
            fonts = (uint32_t)pbFont[8] << 24 | (uint32_t)pbFont[9] << 16 | (uint32_t)pbFont[10] << 8 | pbFont[11];
    }
    if (fonts == 0)
        return NULL;
    if (pcFonts != NULL)
        *pcFonts = fonts;
    return (void *)++last_handle;
}
