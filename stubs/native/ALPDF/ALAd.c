/* Stand-in for ALPDF/ALAd.dll, the ad banner module, built as a shared object under that name.
   The ad service is not rebuilt: a banner area is only remembered, with its size, while shown. */
static int initialized;
static int shown, shownArea, bannerWidth, bannerHeight;

int ALBanner_Initialize(void)
{
    initialized = 1;
    return 1;
}

int ALBanner_InitializeEx(const char *appPath, unsigned int flag)
{
    (void)appPath;
    (void)flag;
    return ALBanner_Initialize();
}

int ALBanner_Execute(int areaId, void *hWnd)
{
    (void)hWnd;
    if (!initialized)
        return 0;
    shown = 1;
    shownArea = areaId;
    return 1;
}

int ALBanner_DeleteArea(int areaId)
{
    if (!initialized || !shown || shownArea != areaId)
        return 0;
    shown = 0;
    return 1;
}

void ALBanner_BannerResize(int areaId, int width, int height)
{
    if (initialized && shown && shownArea == areaId) {
        bannerWidth = width;
        bannerHeight = height;
    }
}

int ALBanner_Finalize(void)
{
    if (!initialized)
        return 0;
    initialized = shown = shownArea = bannerWidth = bannerHeight = 0;
    return 1;
}
