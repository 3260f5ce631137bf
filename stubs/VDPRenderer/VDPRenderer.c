/* Stand-in for the VDPRenderer.dll renderer the project does not have, and for gdi32's
 * DeleteObject, which Mono lacks. It draws the background colour, plane B, plane A and the
 * sprites from VRAM cells; scrolling, priority, the window plane and shadow/highlight are left
 * out. Under Mono's libgdiplus an HBITMAP is a GpBitmap, so that is what it returns.
 * src/App.config maps the program's DllImports to these functions. */

typedef struct GpBitmap GpBitmap;
int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, unsigned char *scan0, GpBitmap **bitmap);
int GdipCloneBitmapAreaI(int x, int y, int width, int height, int format, GpBitmap *src, GpBitmap **dst);
int GdipDisposeImage(void *image);

#define bRENDER_BGA 0x0001
#define bRENDER_BGB 0x0002
#define bRENDER_SPRITES 0x0004
#define PixelFormat32bppARGB 0x26200A

static const unsigned char colm[8] = { 0, 52, 87, 116, 144, 172, 206, 255 };
static const int plane_cells[4] = { 32, 64, 32, 128 };
static unsigned pix[320 * 240];
static int width, height;

/* The caller always passes the bFLIP_* bits: its 16-bit words are stored high byte first. */
static unsigned word(const unsigned char *p, unsigned a)
{
	return p[a] << 8 | p[a + 1];
}

/* CRAM colour n (palette * 16 + index): bits 1-3 red, 5-7 green, 9-11 blue. */
static unsigned colour(const unsigned char *cram, int n)
{
	unsigned c = word(cram, n << 1);
	return 0xFF000000u | colm[c >> 1 & 7] << 16 | colm[c >> 5 & 7] << 8 | colm[c >> 9 & 7];
}

/* Draws the 8x8 cell a name table entry e names, top left at (x, y); colour 0 is transparent. */
static void cell(const unsigned char *vram, const unsigned char *cram, unsigned e, int x, int y)
{
	int px, py;
	for (py = 0; py < 8; py++)
		for (px = 0; px < 8; px++) {
			int sx = e & 0x0800 ? 7 - px : px, sy = e & 0x1000 ? 7 - py : py;
			int c = vram[((e & 0x7FF) << 5) + (sy << 2) + (sx >> 1)] >> (sx & 1 ? 0 : 4) & 15;
			if (c && x + px >= 0 && x + px < width && y + py >= 0 && y + py < height)
				pix[(y + py) * width + x + px] = colour(cram, (e >> 9 & 0x30) | c);
		}
}

static void plane(const unsigned char *vram, const unsigned char *cram, unsigned base, int pw, int ph)
{
	int cx, cy;
	for (cy = 0; cy < height / 8; cy++)
		for (cx = 0; cx < width / 8; cx++)
			cell(vram, cram, word(vram, (base + ((cy % ph) * pw + cx % pw) * 2) & 0xFFFF), cx * 8, cy * 8);
}

/* Follows the link chain from entry 0 and draws the last sprite first, so earlier ones end on top. */
static void sprites(const unsigned char *vram, const unsigned char *cram, unsigned table)
{
	int list[80], n = 0, link = 0, cx, cy;
	do {
		list[n++] = link;
		link = vram[((table + link * 8) & 0xFFFF) + 3] & 0x7F;
	} while (link && n < 80);
	while (n--) {
		unsigned a = (table + list[n] * 8) & 0xFFFF, e = word(vram, a + 4);
		int y = (word(vram, a) & 0x1FF) - 128, x = (word(vram, a + 6) & 0x1FF) - 128;
		int sw = (vram[a + 2] >> 2 & 3) + 1, sh = (vram[a + 2] & 3) + 1;
		for (cx = 0; cx < sw; cx++)
			for (cy = 0; cy < sh; cy++) {
				int dx = e & 0x0800 ? sw - 1 - cx : cx, dy = e & 0x1000 ? sh - 1 - cy : cy;
				cell(vram, cram, (e & 0xF800) | ((e + cx * sh + cy) & 0x7FF), x + dx * 8, y + dy * 8);
			}
	}
}

/* Exported under a plain name; App.config maps the decorated entry point
 * ?VDPRenderScreen@@YAPAUHBITMAP__@@PAE000I@Z to it. The caller frees the result with DeleteObject. */
void *VDPRenderScreen(unsigned char *vram, unsigned char *cram, unsigned char *vsram, unsigned char *regs, unsigned flags)
{
	GpBitmap *tmp, *bmp = 0;
	int i, pw = plane_cells[regs[0x10] & 3], ph = plane_cells[regs[0x10] >> 4 & 3];
	unsigned bg = colour(cram, regs[7] & 0x3F);
	width = regs[0x0C] & 0x81 ? 320 : 256;
	height = regs[1] & 0x08 ? 240 : 224;
	for (i = 0; i < width * height; i++)
		pix[i] = bg;
	if (flags & bRENDER_BGB)
		plane(vram, cram, (regs[4] & 0x07) << 13, pw, ph);
	if (flags & bRENDER_BGA)
		plane(vram, cram, (regs[2] & 0x38) << 10, pw, ph);
	if (flags & bRENDER_SPRITES)
		sprites(vram, cram, (regs[5] & (width == 320 ? 0x7E : 0x7F)) << 9);
	/* The clone copies the pixels, so the returned bitmap owns its memory. */
	GdipCreateBitmapFromScan0(width, height, width * 4, PixelFormat32bppARGB, (unsigned char *)pix, &tmp);
	GdipCloneBitmapAreaI(0, 0, width, height, PixelFormat32bppARGB, tmp, &bmp);
	GdipDisposeImage(tmp);
	return bmp;
}

/* gdi32's DeleteObject for the bitmaps above. */
int DeleteObject(void *h)
{
	return GdipDisposeImage(h) == 0;
}
