/* Stand-in for ALPDF/AuthSerial.dll, the licence check, built as a shared object under that name.
   It always refuses with 2 (AuthResult.Failed); no key, setting or date lets it pass. */
#include <stdint.h>

int AuthSerial_Registration(const uint16_t *appName, const uint16_t *appVer)
{
    (void)appName;
    (void)appVer;
    return 2;
}
