/// The instruction model: x86-64 registers, memory operands, expressions and instructions.
module X64instr
