/* Stand-in for ALSTS.dll, the user-action statistics client, built as libALSTS.so. The statistics
   service is not rebuilt: each action is printed on one line instead of being sent. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static char *product;

int ALSTS_Initialize(const char *productName)
{
    if (productName == NULL || *productName == '\0')
        return 0;
    free(product);
    product = strdup(productName);
    return 1;
}

int ALSTS_ExecuteAction(const char *actionId)
{
    if (product == NULL || actionId == NULL || *actionId == '\0')
        return 0;
    printf("ALSTS %s: %s\n", product, actionId);
    fflush(stdout);
    return 1;
}

void ALSTS_Finalize(void)
{
    free(product);
    product = NULL;
}
