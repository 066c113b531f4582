/* Stand-in for the game's native simulation module: its memory only, one zeroed block that
 * covers every offset the mod reads from the module's base address. */
char simulation_memory[16 * 1024 * 1024];
