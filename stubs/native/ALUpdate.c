/* Stand-in for ALUpdate.dll, the update client, built as libALUpdate.so. The update server is not
   rebuilt: the product that was initialised is always up to date. */
#include <stdlib.h>
#include <string.h>

static char *product;

int ALUpdate_Init(const char *productName)
{
    if (productName == NULL || *productName == '\0')
        return 0;
    free(product);
    product = strdup(productName);
    return 1;
}

int ALUpdate_UpdateProduct(const char *productName)
{
    return product != NULL && productName != NULL && strcmp(product, productName) == 0;
}

void ALUpdate_Exit(const char *productName)
{
    if (ALUpdate_UpdateProduct(productName)) {
        free(product);
        product = NULL;
    }
}
